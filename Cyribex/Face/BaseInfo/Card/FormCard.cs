/*
 * Edits one card record in a Windows Forms dialog bound to a data row through
 * bindingSourceDefault. When editing, the constructor copies the current row into the boxes; a new
 * card starts from the designer defaults. Save builds a Card model with GetModel, which also
 * writes the values into the bound row. It then checks the code for duplicates through the
 * business-layer Card, adds or updates the card, commits the row edit and closes. A duplicate code
 * leaves the dialog open, Cancel discards pending row edits, and typing a name regenerates the
 * short code.
 */
namespace Cyribex.Face.BaseInfo.Card
{
    using Cyribex.BLL;
    using Cyribex.Common;
    using Cyribex.FormLibrary;
    using Cyribex.Model;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Uses isAdd, bindingSourceDefault and textboxValidator1 from BaseEditForm, and overrides its
    /// Save and Cancel.
    /// </summary>
    public class FormCard : BaseEditForm
    {
        /// <summary>
        /// Card code as loaded for editing; Save runs the duplicate check only when the code
        /// differs from this value.
        /// </summary>
        private string val;

        /// <summary>
        /// SetDefaultValue must run before val is captured, so that val holds the code the card was
        /// loaded with.
        /// </summary>
        public FormCard(bool isAdd, BindingSource bindingSource) : base(isAdd, bindingSource)
        {
            this.InitializeComponent();
            if (isAdd)
            {
                // A new card starts with the first type in the list, so cboType.Text is never
                // empty when GetModel reads it for a new card.
                this.cboType.SelectedIndex = 0;
            }
            else
            {
                this.SetDefaultValue();
                this.val = this.txtCardID.Text;
            }
        }

        protected override void Cancel()
        {
            // Discards pending changes on the current bound row, including any values GetModel has
            // already written there.
            this.bindingSourceDefault.CancelEdit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Registers each box with textboxValidator1. Code, name, short code, both discounts, price
        /// and fund are required, and remark is not. The price, fund and discount boxes are typed
        /// as decimal, and time limit is Int32 but optional.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.cboType = new ComboBox();
            this.label17 = new Label();
            this.label7 = new Label();
            this.txtCardRemark = new TextBox();
            this.txtProductAgio = new TextBox();
            this.txtTechnicAgio = new TextBox();
            this.txtCardPrice = new TextBox();
            this.txtCardFund = new TextBox();
            this.txtCardTimeLimit = new TextBox();
            this.txtCardID = new TextBox();
            this.txtCardJm = new TextBox();
            this.txtCardName = new TextBox();
            this.label14 = new Label();
            this.label16 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label8 = new Label();
            this.label15 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label3 = new Label();
            ((ISupportInitialize) this.bindingSourceDefault).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();

            this.groupBox1.Controls.Add(this.cboType);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtCardRemark);
            this.groupBox1.Controls.Add(this.txtProductAgio);
            this.groupBox1.Controls.Add(this.txtTechnicAgio);
            this.groupBox1.Controls.Add(this.txtCardPrice);
            this.groupBox1.Controls.Add(this.txtCardFund);
            this.groupBox1.Controls.Add(this.txtCardTimeLimit);
            this.groupBox1.Controls.Add(this.txtCardID);
            this.groupBox1.Controls.Add(this.txtCardJm);
            this.groupBox1.Controls.Add(this.txtCardName);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0x23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x27d, 0xde);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设定卡片资料";

            this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] { "储值卡", "折扣卡", "计次卡", "其他卡" });
            this.cboType.Location = new Point(0x51, 70);
            this.cboType.Name = "cboType";
            this.cboType.Size = new Size(0x75, 20);
            this.cboType.TabIndex = 10;

            this.label17.AutoSize = true;
            this.label17.ForeColor = Color.Green;
            this.label17.Location = new Point(0x187, 0x8e);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0xe3, 0x0c);
            this.label17.TabIndex = 9;
            this.label17.Text = "* 填写整数,以【月】为单位,为0则无期限";

            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Green;
            this.label7.Location = new Point(390, 0x6d);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0xef, 0x0c);
            this.label7.TabIndex = 9;
            this.label7.Text = "* 用数字表示,默认为1.0(例:7折则输入0.7)";


            this.textboxValidator1.SetDisplayName(this.txtCardRemark, null);
            this.txtCardRemark.Location = new Point(270, 0xac);
            this.txtCardRemark.Name = "txtCardRemark";
            this.textboxValidator1.SetRequired(this.txtCardRemark, false);
            this.txtCardRemark.Size = new Size(0x12a, 0x15);
            this.txtCardRemark.TabIndex = 8;
            this.textboxValidator1.SetDisplayName(this.txtProductAgio, "【产品折扣】");
            this.txtProductAgio.ImeMode = ImeMode.Disable;
            this.txtProductAgio.Location = new Point(270, 0x68);
            this.txtProductAgio.Name = "txtProductAgio";
            this.textboxValidator1.SetRequired(this.txtProductAgio, true);
            this.textboxValidator1.SetDataType(this.txtProductAgio, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.txtProductAgio.Size = new Size(0x75, 0x15);
            this.txtProductAgio.TabIndex = 5;
            this.txtProductAgio.Text = "1";

            this.textboxValidator1.SetDisplayName(this.txtTechnicAgio, "【服务折扣】");
            this.txtTechnicAgio.ImeMode = ImeMode.Disable;
            this.txtTechnicAgio.Location = new Point(0x51, 0x68);
            this.txtTechnicAgio.Name = "txtTechnicAgio";
            this.textboxValidator1.SetRequired(this.txtTechnicAgio, true);
            this.textboxValidator1.SetDataType(this.txtTechnicAgio, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.txtTechnicAgio.Size = new Size(0x75, 0x15);
            this.txtTechnicAgio.TabIndex = 4;
            this.txtTechnicAgio.Text = "1";

            this.textboxValidator1.SetDisplayName(this.txtCardPrice, "【预设售价】");
            this.txtCardPrice.ImeMode = ImeMode.Disable;
            this.txtCardPrice.Location = new Point(0x51, 0x8a);
            this.txtCardPrice.Name = "txtCardPrice";
            this.textboxValidator1.SetRequired(this.txtCardPrice, true);
            this.textboxValidator1.SetDataType(this.txtCardPrice, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.txtCardPrice.Size = new Size(0x75, 0x15);
            this.txtCardPrice.TabIndex = 3;
            this.txtCardPrice.Text = "0";

            this.textboxValidator1.SetDisplayName(this.txtCardFund, "【可消费额】");
            this.txtCardFund.ImeMode = ImeMode.Disable;
            this.txtCardFund.Location = new Point(0x51, 0xac);
            this.txtCardFund.Name = "txtCardFund";
            this.textboxValidator1.SetRequired(this.txtCardFund, true);
            this.textboxValidator1.SetDataType(this.txtCardFund, Cyribex.ComponentLibrary.DataTypeConstants.DecimalType);
            this.txtCardFund.Size = new Size(0x75, 0x15);
            this.txtCardFund.TabIndex = 6;
            this.txtCardFund.Text = "0";

            this.textboxValidator1.SetDisplayName(this.txtCardTimeLimit, "【有效时间】");
            this.txtCardTimeLimit.ImeMode = ImeMode.Disable;
            this.txtCardTimeLimit.Location = new Point(270, 0x8a);
            this.txtCardTimeLimit.Name = "txtCardTimeLimit";
            this.textboxValidator1.SetRequired(this.txtCardTimeLimit, false);
            this.textboxValidator1.SetDataType(this.txtCardTimeLimit, Cyribex.ComponentLibrary.DataTypeConstants.Int32Type);
            this.txtCardTimeLimit.Size = new Size(0x75, 0x15);
            this.txtCardTimeLimit.TabIndex = 7;
            this.txtCardTimeLimit.Text = "0";

            this.textboxValidator1.SetDisplayName(this.txtCardID, "【编号】");
            this.txtCardID.ImeMode = ImeMode.Disable;
            this.txtCardID.Location = new Point(0x51, 0x25);
            this.txtCardID.Name = "txtCardID";
            this.textboxValidator1.SetRequired(this.txtCardID, true);
            this.txtCardID.Size = new Size(0x75, 0x15);
            this.txtCardID.TabIndex = 0;

            this.textboxValidator1.SetDisplayName(this.txtCardJm, "【简码】");
            this.txtCardJm.Location = new Point(270, 70);
            this.txtCardJm.Name = "txtCardJm";
            this.textboxValidator1.SetRequired(this.txtCardJm, true);
            this.txtCardJm.Size = new Size(0x123, 0x15);
            this.txtCardJm.TabIndex = 2;

            this.textboxValidator1.SetDisplayName(this.txtCardName, "【名称】");
            this.txtCardName.Location = new Point(270, 0x25);
            this.txtCardName.Name = "txtCardName";
            this.textboxValidator1.SetRequired(this.txtCardName, true);
            this.txtCardName.Size = new Size(0x123, 0x15);
            this.txtCardName.TabIndex = 1;
            this.txtCardName.TextChanged += new EventHandler(this.txtCardName_TextChanged);

            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x17, 40);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x1d, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "编号";
            this.label16.AutoSize = true;
            this.label16.Location = new Point(0xd4, 0x4a);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x1d, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "简码";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0xd4, 0x29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x1d, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "名称";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x17, 0x8e);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "预设售价";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0xd4, 0xb0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x1d, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "备注";
            this.label15.AutoSize = true;
            this.label15.Location = new Point(0xd4, 0x6c);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x35, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "产品折扣";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x17, 0x4a);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x35, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "卡片类型";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x17, 0x6c);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "服务折扣";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x17, 0xb0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "可消费额";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0xd4, 0x8e);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "有效时间";

            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.ClientSize = new Size(0x27d, 0x101);
            base.Controls.Add(this.groupBox1);
            base.Name = "FormCard";
            this.Text = "卡片资料";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            ((ISupportInitialize) this.bindingSourceDefault).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
        private void SetDefaultValue()
        {
            // With no current row the boxes keep their designer defaults. A null column shows as
            // an empty box, because DBNull.ToString returns an empty string.
            if (this.bindingSourceDefault.Current != null)
            {
                DataRowView current = (DataRowView) this.bindingSourceDefault.Current;
                this.txtCardID.Text = current.Row["ID"].ToString();
                this.txtCardName.Text = current.Row["Name"].ToString();
                // Setting Name fires txtCardName_TextChanged and overwrites Jm, so the stored Jm
                // must be assigned after Name.
                this.txtCardJm.Text = current.Row["Jm"].ToString();
                this.cboType.Text = current.Row["Type"].ToString();
                this.txtCardPrice.Text = current.Row["Price"].ToString();
                this.txtProductAgio.Text = current.Row["ProductAgio"].ToString();
                this.txtTechnicAgio.Text = current.Row["TechnicAgio"].ToString();
                this.txtCardTimeLimit.Text = current.Row["TimeLimit"].ToString();
                this.txtCardFund.Text = current.Row["Fund"].ToString();
                this.txtCardRemark.Text = current.Row["Remark"].ToString();
            }
        }
        #region Save
        protected override void Save()
        {
            Cyribex.BLL.Card card = new Cyribex.BLL.Card();
            // The model is built before either branch so both can pass it on. For a new card, its
            // fresh IGuid is created here too.
            Cyribex.Model.Card model = this.GetModel();
            #region 新增操作
            if (isAdd)
            {
                //判断是否存在
                if (card.Exists(this.txtCardID.Text))
                {
                    MessageBox.Show("卡片编号重复,请重新输入! ");
                    this.txtCardID.Focus();
                    return;
                }

                card.Add(model);
                // The row is committed only after the business layer has stored the card.
                this.bindingSourceDefault.EndEdit();
            }
            #endregion
            #region 修改操作
            else
            {
                //判断是否存在
                if (this.txtCardID.Text != val)
                {
                    // Only a changed code is looked up. A card loaded as C001 and saved as C001
                    // skips the check, so its own row never counts as a duplicate. Changed to C002
                    // while C002 exists, it shows the message.
                    if (card.Exists(this.txtCardID.Text))
                    {
                        MessageBox.Show("卡片编号重复,请重新输入! ");
                        // Puts back the values GetModel wrote into the row.
                        this.bindingSourceDefault.CancelEdit();
                        return;
                    }
                }
                card.Update(model);
                this.bindingSourceDefault.EndEdit();
            }
            #endregion
            // Reached only after Add or Update and EndEdit. Both duplicate paths return earlier
            // and leave the dialog open for correction.
            this.Close();
        }
        #endregion
        #region GetModel

        private Cyribex.Model.Card GetModel()
        {
            Cyribex.Model.Card card = new Cyribex.Model.Card();
            card.ID = this.txtCardID.Text;
            card.Name = this.txtCardName.Text;
            card.Jm = this.txtCardJm.Text;
            card.Type = this.cboType.Text;
            // decimal.Parse uses the current culture and throws on empty or unreadable text, so
            // these boxes must hold numbers before Save runs.
            card.Price = new decimal?(decimal.Parse(this.txtCardPrice.Text));
            // Discounts are multipliers: 1 means full price and 0.7 means 30% off, so 100 becomes
            // 70.
            card.ProductAgio = new decimal?(decimal.Parse(this.txtProductAgio.Text));
            card.TechnicAgio = new decimal?(decimal.Parse(this.txtTechnicAgio.Text));
            // Whole months only, and 0 means no time limit, as does an empty box. The validator has
            // checked that each box holds a number.
            card.TimeLimit = new int?(this.txtCardTimeLimit.Text.Length == 0 ? 0 : int.Parse(this.txtCardTimeLimit.Text));
            card.Fund = new decimal?(decimal.Parse(this.txtCardFund.Text));
            card.Remark = this.txtCardRemark.Text;

            // The form values go into the bound row before Save checks for duplicates, so Save has
            // to cancel the edit to undo them.
            DataRowView rowView = (DataRowView)this.bindingSourceDefault.Current;
            rowView.Row["ID"] = card.ID;
            rowView.Row["Name"] = card.Name;
            rowView.Row["Jm"] = card.Jm;
            rowView.Row["Type"] = card.Type;
            rowView.Row["ProductAgio"] = card.ProductAgio;
            rowView.Row["TechnicAgio"] = card.TechnicAgio;
            rowView.Row["Price"] = card.Price;
            rowView.Row["TimeLimit"] = card.TimeLimit;
            rowView.Row["Fund"] = card.Fund;
            rowView.Row["Remark"] = card.Remark;
            if (isAdd)
            {
                // A new card gets a fresh GUID. An edited card keeps its stored one, even when its
                // code changes.
                card.IGuid = Guid.NewGuid().ToString();
                rowView.Row["IGuid"] = card.IGuid;
            }
            else
            {
                card.IGuid = rowView.Row["IGuid"].ToString();
            }
            return card;
        }
        #endregion

        /// <summary>
        /// Fills the short code from the trimmed name via PinYin.ToChineseSpell.
        /// </summary>
        private void txtCardName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the name, so it replaces any short code typed by hand.
            this.txtCardJm.Text = PinYin.ToChineseSpell(this.txtCardName.Text.Trim());
        }
        /// <summary>
        /// Controls created and configured by InitializeComponent. components is disposed in
        /// Dispose when it is not null.
        /// </summary>
        private ComboBox cboType;
        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private Label label14;
        private Label label16;
        private Label label17;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label15;
        private TextBox txtCardRemark;
        private TextBox txtProductAgio;
        private TextBox txtTechnicAgio;
        private TextBox txtCardPrice;
        private TextBox txtCardFund;
        private TextBox txtCardTimeLimit;
        private TextBox txtCardID;
        private TextBox txtCardJm;
        private TextBox txtCardName;
    }
}
