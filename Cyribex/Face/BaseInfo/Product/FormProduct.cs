/*
 * Edits one product by reusing the service-item editor FormTechnic and adding a barcode field,
 * Code. The base class drives loading, the duplicate-ID check and saving. This class overrides the
 * base's virtual hooks so that Code travels from the row to the text box and back, and so that the
 * check and the save go to the Product business layer instead of the Technic one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.Face.BaseInfo.Technic;

namespace Cyribex.Face.BaseInfo.Product
{
    /// <summary>
    /// 产品资料的编辑窗体：服务项目的各栏再加条码 Code
    /// </summary>
    public class FormProduct : FormTechnic
    {
        public FormProduct(bool isAdd, BindingSource bindingSource)
            : base(isAdd, bindingSource)
        {
            // Runs after the base constructor's own InitializeComponent, so the barcode label and
            // box are added to the inherited groupBox1 and label1 is relabelled; the category key
            // set by the base is then overwritten.
            InitializeComponent();
            cboType.ItemType = "产品类别";
        }

        protected override void SetDefaultValue(DataRowView current)
        {
            base.SetDefaultValue(current);
            // The base fills the shared fields first, so Code is the only extra column read here.
            txtCode.Text = current["Code"].ToString();
        }

        protected override void SetRow(DataRowView current)
        {
            base.SetRow(current);
            current["Code"] = txtCode.Text;
        }

        protected override bool Exists(string id)
        {
            return new Cyribex.BLL.Product().Exists(id);
        }

        /// <summary>
        /// Does not call the base version, which would write to Technic. The mapping repeats the
        /// base one with Code added, and the Price and Nodis casts rely on SetRow having stored a
        /// decimal and a bool.
        /// </summary>
        protected override void SaveData(DataRow row)
        {
            Cyribex.Model.Product model = new Cyribex.Model.Product();
            model.IGuid = row["IGuid"].ToString();
            model.ID = row["ID"].ToString();
            model.Name = row["Name"].ToString();
            model.Jm = row["Jm"].ToString();
            model.Price = (decimal)row["Price"];
            model.Type = row["Type"].ToString();
            model.Code = row["Code"].ToString();
            model.Remark = row["Remark"].ToString();
            model.Nodis = (bool)row["Nodis"];
            Cyribex.BLL.Product bll = new Cyribex.BLL.Product();
            if (isAdd)
            {
                bll.Add(model);
            }
            else
            {
                bll.Update(model);
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtCode);
            // 
            // label1
            // 
            this.label1.Text = "产品编号";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 225);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "条码";
            // 
            // txtCode
            // 
            this.textboxValidator1.SetDisplayName(this.txtCode, null);
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCode.Location = new System.Drawing.Point(96, 222);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.textboxValidator1.SetRequired(this.txtCode, false);
            this.txtCode.Size = new System.Drawing.Size(234, 21);
            this.txtCode.TabIndex = 7;
            // 
            // FormProduct
            // 
            this.ClientSize = new System.Drawing.Size(452, 290);
            this.Name = "FormProduct";
            this.Text = "产品资料";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCode;
    }
}
