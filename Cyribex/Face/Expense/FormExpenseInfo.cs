/*
 * Enters one income or expense record. The parameterless constructor starts a blank entry, and the
 * row constructor loads an existing record into the same fields. Save, overridden from the base
 * edit form, builds a model from the fields. It adds the model when no row was given, or otherwise
 * updates that row by its ID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.FormLibrary;

namespace Cyribex.Face.Expense
{
    /// <summary>
    /// 收支管理：登记一笔收入或支出（日期、类型、收支项目、金额、备注），操作员和门店取自登录的操作员和本店；
    /// 从收支明细打开时修改该笔记录
    /// </summary>
    public class FormExpenseInfo : BaseEditForm
    {
        /// <summary>
        /// 修改的记录；新增时为 null
        /// </summary>
        private DataRowView current;

        public FormExpenseInfo()
        {
            InitializeComponent();
            // InitializeComponent 把 ItemType 设为空字符串，所以在其后设定
            cboSubName.ItemType = "收支项目";
            // Preselects the first entry, income, so a new record starts with a type.
            cboType.SelectedIndex = 0;
        }

        /// <param name="current">收支明细中要修改的记录</param>
        public FormExpenseInfo(DataRowView current)
            : this()
        {
            this.current = current;
            dtpBusinessDate.Value = (DateTime)current["BusinessDate"];
            cboType.Text = current["Type"].ToString();
            cboSubName.CboCustom.Text = current["SubName"].ToString();
            // Shows the amount with two decimals, e.g. 12.5 becomes "12.50".
            txtTotal.Text = string.Format("{0:F2}", current["Total"]);
            txtRemark.Text = current["Remark"].ToString();
        }

        protected override void Save()
        {
            Cyribex.Model.Expense model = new Cyribex.Model.Expense();
            // Only the date part is stored; the time of day is dropped.
            model.BusinessDate = dtpBusinessDate.Value.Date;
            model.Type = cboType.Text;
            model.SubName = cboSubName.CboCustom.Text;
            // The validator sets the text box up as a required decimal; Parse throws on text that
            // is not a number.
            model.Total = decimal.Parse(txtTotal.Text);
            model.Remark = txtRemark.Text;
            if (current == null)
            {
                model.UserName = BLL.UserManage.CurrentUser.UserName;
                model.SalonName = ConfigHelper.GetConfiguration("LocalHostName");
                new BLL.Expense().Add(model);
                MessageBox.Show(" 保存成功！");
                // Clearing only the amount and remark keeps the date, type and item for the next
                // entry while the form stays open.
                txtTotal.Text = "";
                txtRemark.Text = "";
            }
            else
            {
                model.ID = (int)current["ID"];
                new BLL.Expense().Update(model);
                this.Close();
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpBusinessDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSubName = new Cyribex.ControlLibrary.CustomCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDefault)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpBusinessDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboSubName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtTotal);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtRemark);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "收支信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 30);
            this.label1.Name = "label1";
            this.label1.Text = "日期";
            // 
            // dtpBusinessDate
            // 
            this.dtpBusinessDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBusinessDate.Location = new System.Drawing.Point(96, 26);
            this.dtpBusinessDate.Name = "dtpBusinessDate";
            this.dtpBusinessDate.Size = new System.Drawing.Size(156, 21);
            this.dtpBusinessDate.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 62);
            this.label2.Name = "label2";
            this.label2.Text = "收支类型";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] {
            "收入",
            "支出"});
            this.cboType.Location = new System.Drawing.Point(96, 58);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(156, 20);
            this.cboType.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 94);
            this.label3.Name = "label3";
            this.label3.Text = "收支项目";
            // 
            // cboSubName
            // 
            this.cboSubName.ItemType = "";
            this.cboSubName.Location = new System.Drawing.Point(96, 90);
            this.cboSubName.Name = "cboSubName";
            this.cboSubName.Size = new System.Drawing.Size(156, 22);
            this.cboSubName.StrItem = "";
            this.cboSubName.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 126);
            this.label4.Name = "label4";
            this.label4.Text = "金额";
            // 
            // txtTotal
            // 
            this.textboxValidator1.SetDataType(this.txtTotal, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.textboxValidator1.SetDisplayName(this.txtTotal, "【金额】");
            this.txtTotal.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTotal.Location = new System.Drawing.Point(96, 122);
            this.txtTotal.Name = "txtTotal";
            this.textboxValidator1.SetRequired(this.txtTotal, true);
            this.txtTotal.Size = new System.Drawing.Size(156, 21);
            this.txtTotal.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 158);
            this.label5.Name = "label5";
            this.label5.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(96, 154);
            this.txtRemark.MaxLength = 255;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(300, 21);
            this.txtRemark.TabIndex = 4;
            // 
            // FormExpenseInfo
            // 
            this.ClientSize = new System.Drawing.Size(430, 220);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormExpenseInfo";
            this.Text = "收支管理";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDefault)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpBusinessDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label label3;
        private Cyribex.ControlLibrary.CustomCombo cboSubName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRemark;
    }
}
