/*
 * Edits one service item held in the current row of a list's BindingSource. On load, an existing
 * row is copied into the controls and its ID is remembered. Save rejects a duplicate ID, writes
 * the controls back into the row, persists the row through the business layer and then commits the
 * binding edit. The virtual hooks SetDefaultValue, SetRow, Exists and SaveData let a subclass add
 * columns and target another table while keeping this order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.FormLibrary;

namespace Cyribex.Face.BaseInfo.Technic
{
    /// <summary>
    /// 服务项目的编辑窗体：编辑列表 BindingSource 的当前行并保存到数据库；FormProduct 在此基础上加条码
    /// </summary>
    public class FormTechnic : BaseEditForm
    {
        /// <summary>
        /// 编辑前的编号，编号改动后才检查是否重复
        /// </summary>
        private string val;

        public FormTechnic(bool isAdd, BindingSource bindingSource)
            : base(isAdd, bindingSource)
        {
            InitializeComponent();
            cboType.ItemType = "服务类别";
        }

        private void FormTechnic_Load(object sender, EventArgs e)
        {
            // New items skip this step, so the controls keep their designer defaults, such as
            // Price "0". val is read after the fill, so for an edit it holds the stored ID, for
            // example "T01".
            if (!isAdd)
            {
                SetDefaultValue((DataRowView)bindingSourceDefault.Current);
            }
            val = txtID.Text;
        }

        /// <summary>
        /// 把当前行的值填入控件
        /// </summary>
        protected virtual void SetDefaultValue(DataRowView current)
        {
            txtID.Text = current["ID"].ToString();
            txtName.Text = current["Name"].ToString();
            // 名称改变时会重算简码，所以简码在名称之后赋值
            txtJm.Text = current["Jm"].ToString();
            txtPrice.Text = current["Price"].ToString();
            cboType.CboCustom.Text = current["Type"].ToString();
            txtRemark.Text = current["Remark"].ToString();
            // A null Nodis reads as unchecked instead of failing the cast.
            chkNodis.Checked = current["Nodis"] != DBNull.Value && (bool)current["Nodis"];
        }

        /// <summary>
        /// 把控件的值写入当前行
        /// </summary>
        protected virtual void SetRow(DataRowView current)
        {
            if (isAdd)
            {
                // A new IGuid is made only on add; an edit keeps the row's existing identifier,
                // which SaveData passes on to Update.
                current["IGuid"] = Guid.NewGuid().ToString();
            }
            current["ID"] = txtID.Text;
            current["Name"] = txtName.Text;
            current["Jm"] = txtJm.Text;
            // Stored as a decimal so that SaveData's (decimal) cast succeeds; text that is not a
            // number makes decimal.Parse throw before the database is touched.
            current["Price"] = decimal.Parse(txtPrice.Text);
            current["Type"] = cboType.CboCustom.Text;
            current["Remark"] = txtRemark.Text;
            current["Nodis"] = chkNodis.Checked;
        }

        /// <summary>
        /// 编号是否已存在
        /// </summary>
        protected virtual bool Exists(string id)
        {
            return new Cyribex.BLL.Technic().Exists(id);
        }

        /// <summary>
        /// 把当前行新增或更新到数据库
        /// </summary>
        protected virtual void SaveData(DataRow row)
        {
            Cyribex.Model.Technic model = new Cyribex.Model.Technic();
            model.IGuid = row["IGuid"].ToString();
            model.ID = row["ID"].ToString();
            model.Name = row["Name"].ToString();
            model.Jm = row["Jm"].ToString();
            model.Price = (decimal)row["Price"];
            model.Type = row["Type"].ToString();
            model.Remark = row["Remark"].ToString();
            model.Nodis = (bool)row["Nodis"];
            Cyribex.BLL.Technic bll = new Cyribex.BLL.Technic();
            if (isAdd)
            {
                bll.Add(model);
            }
            else
            {
                bll.Update(model);
            }
        }

        protected override void Save()
        {
            //判断是否存在
            if ((isAdd || txtID.Text != val) && Exists(txtID.Text))
            {
                MessageBox.Show(label1.Text + "重复,请重新输入! ");
                txtID.Focus();
                return;
            }
            DataRowView current = (DataRowView)bindingSourceDefault.Current;
            SetRow(current);
            // The database write comes before EndEdit; if SaveData throws, the edit stays pending
            // in the binding source and the form stays open.
            SaveData(current.Row);
            bindingSourceDefault.EndEdit();
            this.Close();
        }

        protected override void Cancel()
        {
            // Discards the uncommitted changes to the binding source's current item.
            bindingSourceDefault.CancelEdit();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Any change to the name, whether typed or loaded, overwrites the short code with the
            // pinyin spelling of the trimmed name.
            txtJm.Text = PinYin.ToChineseSpell(txtName.Text.Trim());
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
            this.label9 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtJm = new System.Windows.Forms.TextBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.cboType = new Cyribex.ControlLibrary.CustomCombo();
            this.chkNodis = new System.Windows.Forms.CheckBox();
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
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtJm);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Controls.Add(this.txtRemark);
            this.groupBox1.Controls.Add(this.cboType);
            this.groupBox1.Controls.Add(this.chkNodis);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(452, 238);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "填写资料";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "项目编号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "简码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "价格";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "类别";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "备注";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Green;
            this.label9.Location = new System.Drawing.Point(258, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(137, 12);
            this.label9.TabIndex = 9;
            this.label9.Text = "点击【…】可添加新类别";
            // 
            // txtID
            // 
            this.textboxValidator1.SetDisplayName(this.txtID, "【编号】");
            this.txtID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtID.Location = new System.Drawing.Point(96, 30);
            this.txtID.MaxLength = 50;
            this.txtID.Name = "txtID";
            this.textboxValidator1.SetRequired(this.txtID, true);
            this.txtID.Size = new System.Drawing.Size(133, 21);
            this.txtID.TabIndex = 0;
            // 
            // txtName
            // 
            this.textboxValidator1.SetDisplayName(this.txtName, "【名称】");
            this.txtName.Location = new System.Drawing.Point(96, 57);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.textboxValidator1.SetRequired(this.txtName, true);
            this.txtName.Size = new System.Drawing.Size(234, 21);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtJm
            // 
            this.textboxValidator1.SetDisplayName(this.txtJm, "【简码】");
            this.txtJm.Location = new System.Drawing.Point(96, 84);
            this.txtJm.MaxLength = 50;
            this.txtJm.Name = "txtJm";
            this.textboxValidator1.SetRequired(this.txtJm, true);
            this.txtJm.Size = new System.Drawing.Size(133, 21);
            this.txtJm.TabIndex = 2;
            // 
            // txtPrice
            // 
            this.textboxValidator1.SetDataType(this.txtPrice, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.textboxValidator1.SetDisplayName(this.txtPrice, "【价格】");
            this.txtPrice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPrice.Location = new System.Drawing.Point(96, 111);
            this.txtPrice.Name = "txtPrice";
            this.textboxValidator1.SetRequired(this.txtPrice, true);
            this.txtPrice.Size = new System.Drawing.Size(133, 21);
            this.txtPrice.TabIndex = 3;
            this.txtPrice.Text = "0";
            // 
            // cboType
            // 
            this.cboType.ItemType = "";
            this.cboType.Location = new System.Drawing.Point(96, 138);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(156, 22);
            this.cboType.StrItem = "";
            this.cboType.TabIndex = 4;
            // 
            // txtRemark
            // 
            this.textboxValidator1.SetDisplayName(this.txtRemark, null);
            this.txtRemark.Location = new System.Drawing.Point(96, 165);
            this.txtRemark.MaxLength = 255;
            this.txtRemark.Name = "txtRemark";
            this.textboxValidator1.SetRequired(this.txtRemark, false);
            this.txtRemark.Size = new System.Drawing.Size(234, 21);
            this.txtRemark.TabIndex = 5;
            // 
            // chkNodis
            // 
            this.chkNodis.AutoSize = true;
            this.chkNodis.Location = new System.Drawing.Point(96, 195);
            this.chkNodis.Name = "chkNodis";
            this.chkNodis.Size = new System.Drawing.Size(72, 16);
            this.chkNodis.TabIndex = 6;
            this.chkNodis.Text = "不参与打折";
            // 
            // FormTechnic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(452, 263);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormTechnic";
            this.Text = "服务项目";
            this.Load += new System.EventHandler(this.FormTechnic_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDefault)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtJm;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtRemark;
        protected Cyribex.ControlLibrary.CustomCombo cboType;
        private System.Windows.Forms.CheckBox chkNodis;
    }
}
