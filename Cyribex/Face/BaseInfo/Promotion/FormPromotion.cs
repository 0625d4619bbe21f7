/*
 * Edits a single promotion record in place. The constructor loads the Promotion table ordered by
 * ID and copies the current item, which is the first row, into the controls. Save builds a model
 * from the controls, keyed by that row's ID, writes it through the Promotion business layer and
 * closes the form. The rows in the binding source are only read and never edited, so the loaded
 * list itself is not changed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.FormLibrary;

namespace Cyribex.Face.BaseInfo.Promotion
{
    /// <summary>
    /// 优惠活动：在原处编辑优惠方案（数据库里预置的一条）并保存
    /// </summary>
    public class FormPromotion : BaseEditForm
    {
        public FormPromotion()
        {
            InitializeComponent();
            // With no rows, Current is null and SetDefaultValue fails on its first column read, so
            // at least one Promotion row has to exist.
            bindingSourceDefault.DataSource = new Cyribex.BLL.Query().SelectData("*", "Promotion", "", "ID");
            SetDefaultValue();
        }

        private void SetDefaultValue()
        {
            DataRowView current = (DataRowView)bindingSourceDefault.Current;
            txtName.Text = current["Name"].ToString();
            txtTechnicAgio.Text = current["TechnicAgio"].ToString();
            txtProductAgio.Text = current["ProductAgio"].ToString();
            // A null date leaves the picker at its existing value, and Save will then write that
            // value back as a real date.
            if (current["StartDate"] != DBNull.Value)
            {
                dtpStartDate.Value = (DateTime)current["StartDate"];
            }
            if (current["EndDate"] != DBNull.Value)
            {
                dtpEndDate.Value = (DateTime)current["EndDate"];
            }
            // AutoRun and Member are cast directly, so a null in either column throws
            // InvalidCastException.
            chkAutoRun.Checked = (bool)current["AutoRun"];
            chkMember.Checked = (bool)current["Member"];
            txtRemark.Text = current["Remark"].ToString();
        }

        protected override void Save()
        {
            DataRowView current = (DataRowView)bindingSourceDefault.Current;
            Cyribex.Model.Promotion model = new Cyribex.Model.Promotion();
            model.ID = (int)current["ID"];
            model.Name = txtName.Text;
            // Per the hint label, a discount of 7折 is entered as 0.7; decimal.Parse throws on text
            // that is not a number.
            model.TechnicAgio = decimal.Parse(txtTechnicAgio.Text);
            model.ProductAgio = decimal.Parse(txtProductAgio.Text);
            // .Date drops the time part, so a picker value of 14:30 on a given day is stored as
            // midnight of that day.
            model.StartDate = dtpStartDate.Value.Date;
            model.EndDate = dtpEndDate.Value.Date;
            model.AutoRun = chkAutoRun.Checked;
            model.Member = chkMember.Checked;
            model.Remark = txtRemark.Text;
            new Cyribex.BLL.Promotion().Update(model);
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtTechnicAgio = new System.Windows.Forms.TextBox();
            this.txtProductAgio = new System.Windows.Forms.TextBox();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.chkAutoRun = new System.Windows.Forms.CheckBox();
            this.chkMember = new System.Windows.Forms.CheckBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtTechnicAgio);
            this.groupBox1.Controls.Add(this.txtProductAgio);
            this.groupBox1.Controls.Add(this.dtpStartDate);
            this.groupBox1.Controls.Add(this.dtpEndDate);
            this.groupBox1.Controls.Add(this.chkAutoRun);
            this.groupBox1.Controls.Add(this.chkMember);
            this.groupBox1.Controls.Add(this.txtRemark);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(452, 238);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设定优惠活动";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "活动名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "服务折扣";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "产品折扣";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "开始日期";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "结束日期";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 195);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "备注";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Green;
            this.label7.Location = new System.Drawing.Point(235, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(197, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "* 用数字表示(例:7折则输入0.7)";
            // 
            // txtName
            // 
            this.textboxValidator1.SetDisplayName(this.txtName, "【活动名称】");
            this.txtName.Location = new System.Drawing.Point(96, 30);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.textboxValidator1.SetRequired(this.txtName, true);
            this.txtName.Size = new System.Drawing.Size(234, 21);
            this.txtName.TabIndex = 0;
            // 
            // txtTechnicAgio
            // 
            this.textboxValidator1.SetDataType(this.txtTechnicAgio, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.textboxValidator1.SetDisplayName(this.txtTechnicAgio, "【服务折扣】");
            this.txtTechnicAgio.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTechnicAgio.Location = new System.Drawing.Point(96, 57);
            this.txtTechnicAgio.Name = "txtTechnicAgio";
            this.textboxValidator1.SetRequired(this.txtTechnicAgio, true);
            this.txtTechnicAgio.Size = new System.Drawing.Size(133, 21);
            this.txtTechnicAgio.TabIndex = 1;
            // 
            // txtProductAgio
            // 
            this.textboxValidator1.SetDataType(this.txtProductAgio, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.textboxValidator1.SetDisplayName(this.txtProductAgio, "【产品折扣】");
            this.txtProductAgio.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtProductAgio.Location = new System.Drawing.Point(96, 84);
            this.txtProductAgio.Name = "txtProductAgio";
            this.textboxValidator1.SetRequired(this.txtProductAgio, true);
            this.txtProductAgio.Size = new System.Drawing.Size(133, 21);
            this.txtProductAgio.TabIndex = 2;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new System.Drawing.Point(96, 111);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(133, 21);
            this.dtpStartDate.TabIndex = 3;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndDate.Location = new System.Drawing.Point(96, 138);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(133, 21);
            this.dtpEndDate.TabIndex = 4;
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.AutoSize = true;
            this.chkAutoRun.Location = new System.Drawing.Point(96, 167);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(72, 16);
            this.chkAutoRun.TabIndex = 5;
            this.chkAutoRun.Text = "启用活动";
            // 
            // chkMember
            // 
            this.chkMember.AutoSize = true;
            this.chkMember.Location = new System.Drawing.Point(190, 167);
            this.chkMember.Name = "chkMember";
            this.chkMember.Size = new System.Drawing.Size(72, 16);
            this.chkMember.TabIndex = 6;
            this.chkMember.Text = "仅限会员";
            // 
            // txtRemark
            // 
            this.textboxValidator1.SetDisplayName(this.txtRemark, null);
            this.txtRemark.Location = new System.Drawing.Point(96, 192);
            this.txtRemark.MaxLength = 255;
            this.txtRemark.Name = "txtRemark";
            this.textboxValidator1.SetRequired(this.txtRemark, false);
            this.txtRemark.Size = new System.Drawing.Size(234, 21);
            this.txtRemark.TabIndex = 7;
            // 
            // FormPromotion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(452, 263);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormPromotion";
            this.Text = "优惠活动";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtTechnicAgio;
        private System.Windows.Forms.TextBox txtProductAgio;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.CheckBox chkAutoRun;
        private System.Windows.Forms.CheckBox chkMember;
        private System.Windows.Forms.TextBox txtRemark;
    }
}
