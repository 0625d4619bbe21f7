/*
 * Edits one commission rule, meaning how a service or product pays commission at one work post, on
 * the current row of the binding source handed in by the list form. The constructor fills the item
 * combo from two tables. In edit mode the Load handler copies the current row into the controls.
 * Save writes the controls back into that row, builds a model from the row and inserts or updates
 * it through the business layer. Only after that does it commit the row and close. Cancel discards
 * the row's pending edits.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.FormLibrary;

namespace Cyribex.Face.BaseInfo.Deduct
{
    /// <summary>
    /// 提成设置的编辑窗体：一个服务项目或产品在一个岗位的提成方式，编辑列表 BindingSource 的当前行并保存到数据库
    /// </summary>
    public class FormDeduct : BaseEditForm
    {
        /// <summary>
        /// isAdd and the binding source go to the base form, which exposes them as isAdd and
        /// bindingSourceDefault. InitializeComponent must run first because every control used
        /// below is created there.
        /// </summary>
        public FormDeduct(bool isAdd, BindingSource bindingSource)
            : base(isAdd, bindingSource)
        {
            InitializeComponent();
            cboWorkPost.ItemType = "工作类型";
            //服务项目和产品
            Cyribex.BLL.Query query = new Cyribex.BLL.Query();
            DataTable items = query.SelectData("IGuid,Name", "Technic", "", "ID");
            // Both queries return the same two columns, so the Product rows join the Technic rows
            // in one table, and a single combo offers services and products together.
            items.Merge(query.SelectData("IGuid,Name", "Product", "", "ID"));
            cboItem.DisplayMember = "Name";
            cboItem.ValueMember = "IGuid";
            // DisplayMember and ValueMember are set before DataSource, so the list binds once with
            // the right columns: users see Name, and SelectedValue returns IGuid.
            cboItem.DataSource = items;
        }

        private void FormDeduct_Load(object sender, EventArgs e)
        {
            // Only an edit copies stored values into the controls. A new rule keeps the designer
            // defaults: mode index 0 and "0" in every amount box.
            if (!isAdd)
            {
                DataRowView current = (DataRowView)bindingSourceDefault.Current;
                cboItem.SelectedValue = current["IGuid"].ToString();
                cboWorkPost.CboCustom.Text = current["WorkPost"].ToString();
                cboDeductMode.Text = current["DeductMode"].ToString();
                txtDesignate.Text = current["Designate"].ToString();
                txtRotate.Text = current["Rotate"].ToString();
                txtCost.Text = current["Cost"].ToString();
                txtIDefault.Text = current["IDefault"].ToString();
                txtSetInfo.Text = current["SetInfo"].ToString();
            }
        }

        /// <summary>
        /// The row is filled first and the model is then read back from it, so the model carries
        /// the values already converted to decimal. Each amount box is turned into a decimal with
        /// decimal.Parse under the current culture.
        /// </summary>
        protected override void Save()
        {
            if (cboItem.SelectedValue == null)
            {
                MessageBox.Show("请选择服务项目或产品! ");
                cboItem.Focus();
                return;
            }
            DataRowView current = (DataRowView)bindingSourceDefault.Current;
            current["IGuid"] = cboItem.SelectedValue.ToString();
            // The displayed item name is stored beside its IGuid, so the list can show it straight
            // from the row.
            current["IName"] = cboItem.Text;
            current["WorkPost"] = cboWorkPost.CboCustom.Text;
            current["DeductMode"] = cboDeductMode.Text;
            current["Designate"] = decimal.Parse(txtDesignate.Text);
            current["Rotate"] = decimal.Parse(txtRotate.Text);
            current["Cost"] = decimal.Parse(txtCost.Text);
            current["IDefault"] = decimal.Parse(txtIDefault.Text);
            current["SetInfo"] = txtSetInfo.Text;

            Cyribex.Model.Deduct model = new Cyribex.Model.Deduct();
            model.IGuid = current["IGuid"].ToString();
            model.IName = current["IName"].ToString();
            model.WorkPost = current["WorkPost"].ToString();
            model.DeductMode = current["DeductMode"].ToString();
            // Unboxing with (decimal) needs the row column to hold a decimal, which the
            // assignments above provide.
            model.Designate = (decimal)current["Designate"];
            model.Rotate = (decimal)current["Rotate"];
            model.Cost = (decimal)current["Cost"];
            model.IDefault = (decimal)current["IDefault"];
            model.SetInfo = current["SetInfo"].ToString();
            Cyribex.BLL.Deduct bll = new Cyribex.BLL.Deduct();
            if (isAdd)
            {
                // The value returned by Add is converted to int and stored as DeductID, so a later
                // edit or delete of this same row can find the record.
                current["DeductID"] = Convert.ToInt32(bll.Add(model));
            }
            else
            {
                // Update identifies the record only by the DeductID already held in the row.
                model.DeductID = (int)current["DeductID"];
                bll.Update(model);
            }
            // The row is committed to the list only after the database call returns. If the call
            // throws, the form stays open with the edit still pending.
            bindingSourceDefault.EndEdit();
            this.Close();
        }

        protected override void Cancel()
        {
            // Rolls back whatever Save or the user wrote into the current row since editing began.
            bindingSourceDefault.CancelEdit();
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
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cboItem = new System.Windows.Forms.ComboBox();
            this.cboWorkPost = new Cyribex.ControlLibrary.CustomCombo();
            this.cboDeductMode = new System.Windows.Forms.ComboBox();
            this.txtDesignate = new System.Windows.Forms.TextBox();
            this.txtRotate = new System.Windows.Forms.TextBox();
            this.txtCost = new System.Windows.Forms.TextBox();
            this.txtIDefault = new System.Windows.Forms.TextBox();
            this.txtSetInfo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDefault)).BeginInit();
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
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cboItem);
            this.groupBox1.Controls.Add(this.cboWorkPost);
            this.groupBox1.Controls.Add(this.cboDeductMode);
            this.groupBox1.Controls.Add(this.txtDesignate);
            this.groupBox1.Controls.Add(this.txtRotate);
            this.groupBox1.Controls.Add(this.txtCost);
            this.groupBox1.Controls.Add(this.txtIDefault);
            this.groupBox1.Controls.Add(this.txtSetInfo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(452, 265);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设定提成方式";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "项目名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "岗位";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "提成方式";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "指定提成";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "轮牌提成";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "成本";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 195);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "默认提成";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 222);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "说明";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Green;
            this.label9.Location = new System.Drawing.Point(235, 87);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(197, 12);
            this.label9.TabIndex = 9;
            this.label9.Text = "* 按比例时填小数(例:10%则输入0.1)";
            // 
            // cboItem
            // 
            this.cboItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItem.FormattingEnabled = true;
            this.cboItem.Location = new System.Drawing.Point(96, 30);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(234, 20);
            this.cboItem.TabIndex = 0;
            // 
            // cboWorkPost
            // 
            this.cboWorkPost.ItemType = "";
            this.cboWorkPost.Location = new System.Drawing.Point(96, 56);
            this.cboWorkPost.Name = "cboWorkPost";
            this.cboWorkPost.Size = new System.Drawing.Size(156, 22);
            this.cboWorkPost.StrItem = "";
            this.cboWorkPost.TabIndex = 1;
            // 
            // cboDeductMode
            // 
            this.cboDeductMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeductMode.FormattingEnabled = true;
            this.cboDeductMode.Items.AddRange(new object[] {
            "按比例",
            "按金额"});
            this.cboDeductMode.Location = new System.Drawing.Point(96, 84);
            this.cboDeductMode.Name = "cboDeductMode";
            this.cboDeductMode.Size = new System.Drawing.Size(133, 20);
            this.cboDeductMode.TabIndex = 2;
            this.cboDeductMode.SelectedIndex = 0;
            // 
            // txtDesignate
            // 
            this.textboxValidator1.SetDataType(this.txtDesignate, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.textboxValidator1.SetDisplayName(this.txtDesignate, "【指定提成】");
            this.txtDesignate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDesignate.Location = new System.Drawing.Point(96, 111);
            this.txtDesignate.Name = "txtDesignate";
            this.textboxValidator1.SetRequired(this.txtDesignate, true);
            this.txtDesignate.Size = new System.Drawing.Size(133, 21);
            this.txtDesignate.TabIndex = 3;
            this.txtDesignate.Text = "0";
            // 
            // txtRotate
            // 
            this.textboxValidator1.SetDataType(this.txtRotate, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.textboxValidator1.SetDisplayName(this.txtRotate, "【轮牌提成】");
            this.txtRotate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRotate.Location = new System.Drawing.Point(96, 138);
            this.txtRotate.Name = "txtRotate";
            this.textboxValidator1.SetRequired(this.txtRotate, true);
            this.txtRotate.Size = new System.Drawing.Size(133, 21);
            this.txtRotate.TabIndex = 4;
            this.txtRotate.Text = "0";
            // 
            // txtCost
            // 
            this.textboxValidator1.SetDataType(this.txtCost, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.textboxValidator1.SetDisplayName(this.txtCost, "【成本】");
            this.txtCost.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCost.Location = new System.Drawing.Point(96, 165);
            this.txtCost.Name = "txtCost";
            this.textboxValidator1.SetRequired(this.txtCost, true);
            this.txtCost.Size = new System.Drawing.Size(133, 21);
            this.txtCost.TabIndex = 5;
            this.txtCost.Text = "0";
            // 
            // txtIDefault
            // 
            this.textboxValidator1.SetDataType(this.txtIDefault, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.textboxValidator1.SetDisplayName(this.txtIDefault, "【默认提成】");
            this.txtIDefault.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIDefault.Location = new System.Drawing.Point(96, 192);
            this.txtIDefault.Name = "txtIDefault";
            this.textboxValidator1.SetRequired(this.txtIDefault, true);
            this.txtIDefault.Size = new System.Drawing.Size(133, 21);
            this.txtIDefault.TabIndex = 6;
            this.txtIDefault.Text = "0";
            // 
            // txtSetInfo
            // 
            this.textboxValidator1.SetDisplayName(this.txtSetInfo, null);
            this.txtSetInfo.Location = new System.Drawing.Point(96, 219);
            this.txtSetInfo.Name = "txtSetInfo";
            this.textboxValidator1.SetRequired(this.txtSetInfo, false);
            this.txtSetInfo.Size = new System.Drawing.Size(234, 21);
            this.txtSetInfo.TabIndex = 7;
            // 
            // FormDeduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(452, 290);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormDeduct";
            this.Text = "提成设置";
            this.Load += new System.EventHandler(this.FormDeduct_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDefault)).EndInit();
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
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboItem;
        private Cyribex.ControlLibrary.CustomCombo cboWorkPost;
        private System.Windows.Forms.ComboBox cboDeductMode;
        private System.Windows.Forms.TextBox txtDesignate;
        private System.Windows.Forms.TextBox txtRotate;
        private System.Windows.Forms.TextBox txtCost;
        private System.Windows.Forms.TextBox txtIDefault;
        private System.Windows.Forms.TextBox txtSetInfo;
    }
}
