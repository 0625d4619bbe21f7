/*
 * Lets the user edit the customer in the current row of a grid passed in by the caller. The
 * constructor builds the controls and then copies that row's cells into them through Loading.
 * Save, an override of the base form's hook, calls GetModel, which writes the control values back
 * into the same row and builds a Customer model. It then passes that model to the business layer's
 * Update and closes the form. Loading and GetModel both read the grid's CurrentRow, so that row
 * must not change while the form is open.
 */
namespace Cyribex.Face.BaseInfo.Customer
{
    using Cyribex.BLL;
    using Cyribex.Common;
    using Cyribex.ControlLibrary;
    using Cyribex.FormLibrary;
    using Cyribex.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormCustomer : BaseEditForm
    {
        private IContainer components;
        /// <summary>
        /// Set only from the constructor argument and never created by InitializeComponent.
        /// </summary>
        private DataGridView dgv;
        private GroupBox groupBox1;
        private Label label1;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        /// <summary>
        /// Its values are read and written through the inner CboCustom combo box, not through the
        /// wrapper itself.
        /// </summary>
        private CustomCombo cboCustomerWork;
        private DateTimePicker cboCustomerBirthday;
        private ComboBox cboCustomerSex;
        private TextBox txtCustomerAddress;
        private TextBox txtCustomerEmail;
        private TextBox txtCustomerJm;
        private TextBox txtCustomerMobilePhone;
        private TextBox txtCustomerName;
        private TextBox txtCustomerPhone;
        private TextBox txtCustomerRemark;

        public FormCustomer(DataGridView dgv)
        {
            this.InitializeComponent();
            // Assigned before Loading, which reads the current row through this field.
            this.dgv = dgv;
            // InitializeComponent resets ItemType to an empty string, so it must be set after that
            // call.
            cboCustomerWork.ItemType = "职业";
            this.Loading();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormCustomer_Load(object sender, EventArgs e)
        {
            // Load runs after Loading, so only a customer with no sex stored gets the first item.
            if (this.cboCustomerSex.SelectedIndex < 0)
            {
                // Index 0 is the first of the two items added in InitializeComponent.
                this.cboCustomerSex.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Writes the edits into the current grid row first, then builds the model from the same
        /// controls.
        /// </summary>
        private Cyribex.Model.Customer GetModel()
        {
            DataGridViewRow currentRow = this.dgv.CurrentRow;
            currentRow.Cells["CustomerName"].Value = this.txtCustomerName.Text;
            currentRow.Cells["CustomerJm"].Value = this.txtCustomerJm.Text;
            currentRow.Cells["CustomerSex"].Value = this.cboCustomerSex.Text;
            // The picker always holds a date, so a row whose birthday was DBNull gets the
            // designer's default date written back here.
            currentRow.Cells["CustomerBirthday"].Value = this.cboCustomerBirthday.Value;
            currentRow.Cells["CustomerWork"].Value = this.cboCustomerWork.CboCustom.Text;
            currentRow.Cells["CustomerMobilePhone"].Value = this.txtCustomerMobilePhone.Text;
            currentRow.Cells["CustomerPhone"].Value = this.txtCustomerPhone.Text;
            currentRow.Cells["CustomerEmail"].Value = this.txtCustomerEmail.Text;
            currentRow.Cells["CustomerAddress"].Value = this.txtCustomerAddress.Text;
            currentRow.Cells["CustomerRemark"].Value = this.txtCustomerRemark.Text;
            // Commits the pending cell edits so the grid shows the new values.
            this.dgv.EndEdit();
            Cyribex.Model.Customer model = new Cyribex.Model.Customer();
            model.CustomerJm = this.txtCustomerJm.Text;
            model.CustomerName = this.txtCustomerName.Text;
            model.CustomerSex = this.cboCustomerSex.Text;
            // This is never a null date, for the same reason as the grid cell above.
            model.CustomerBirthday = new DateTime?(this.cboCustomerBirthday.Value);
            model.CustomerWork = this.cboCustomerWork.CboCustom.Text;
            model.CustomerMobilePhone = this.txtCustomerMobilePhone.Text;
            model.CustomerPhone = this.txtCustomerPhone.Text;
            model.CustomerEmail = this.txtCustomerEmail.Text;
            model.CustomerAddress = this.txtCustomerAddress.Text;
            model.CustomerRemark = this.txtCustomerRemark.Text;
            // The ID comes only from the row, never from a control, so the update targets the row
            // being edited.
            model.CustomerID = currentRow.Cells["CustomerID"].Value.ToString();
            return model;
        }

        /// <summary>
        /// Marks the name and short code as required and the other text boxes as optional, caps
        /// each text box at 40 characters, and wires the name's TextChanged and the form's Load
        /// handlers. textboxValidator1 and bindingSourceDefault are not created here, so they must
        /// already exist when this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.cboCustomerWork = new CustomCombo();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.cboCustomerBirthday = new DateTimePicker();
            this.cboCustomerSex = new ComboBox();
            this.txtCustomerRemark = new TextBox();
            this.txtCustomerAddress = new TextBox();
            this.txtCustomerEmail = new TextBox();
            this.txtCustomerMobilePhone = new TextBox();
            this.txtCustomerPhone = new TextBox();
            this.txtCustomerJm = new TextBox();
            this.txtCustomerName = new TextBox();
            this.label14 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.label13 = new Label();
            this.label2 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label3 = new Label();
            ((ISupportInitialize) this.bindingSourceDefault).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.cboCustomerWork);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cboCustomerBirthday);
            this.groupBox1.Controls.Add(this.cboCustomerSex);
            this.groupBox1.Controls.Add(this.txtCustomerRemark);
            this.groupBox1.Controls.Add(this.txtCustomerAddress);
            this.groupBox1.Controls.Add(this.txtCustomerEmail);
            this.groupBox1.Controls.Add(this.txtCustomerMobilePhone);
            this.groupBox1.Controls.Add(this.txtCustomerPhone);
            this.groupBox1.Controls.Add(this.txtCustomerJm);
            this.groupBox1.Controls.Add(this.txtCustomerName);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0x19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x1d0, 0x13d);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "填写顾客信息";
            this.cboCustomerWork.ItemType = "";
            this.cboCustomerWork.Location = new Point(0x60, 0x89);
            this.cboCustomerWork.Name = "cboCustomerWork";
            this.cboCustomerWork.Size = new Size(0x99, 0x16);
            this.cboCustomerWork.StrItem = "";
            this.cboCustomerWork.TabIndex = 10;
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Green;
            this.label9.Location = new Point(0xfb, 0x8d);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x89, 12);
            this.label9.TabIndex = 9;
            this.label9.Text = "点击【…】可添加新职业";
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Green;
            this.label11.Location = new Point(0xfb, 0x21);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x41, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = "* 必须填写";
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Green;
            this.label12.Location = new Point(0xfb, 60);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0xb3, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "* 必须填写,默认为系统自动获取";
            this.cboCustomerBirthday.Location = new Point(0x60, 110);
            this.cboCustomerBirthday.MinDate = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.cboCustomerBirthday.Name = "cboCustomerBirthday";
            this.cboCustomerBirthday.Size = new Size(0x85, 0x15);
            this.cboCustomerBirthday.TabIndex = 3;
            this.cboCustomerBirthday.Value = new DateTime(0x7d8, 10, 6, 0, 0, 0, 0);
            this.cboCustomerSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCustomerSex.FormattingEnabled = true;
            this.cboCustomerSex.Items.AddRange(new object[] { "男", "女" });
            this.cboCustomerSex.Location = new Point(0x60, 0x54);
            this.cboCustomerSex.Name = "cboCustomerSex";
            this.cboCustomerSex.Size = new Size(0x85, 20);
            this.cboCustomerSex.TabIndex = 2;
            this.textboxValidator1.SetDisplayName(this.txtCustomerRemark, null);
            this.txtCustomerRemark.Location = new Point(0x60, 0x111);
            this.txtCustomerRemark.MaxLength = 40;
            this.txtCustomerRemark.Name = "txtCustomerRemark";
            this.textboxValidator1.SetRequired(this.txtCustomerRemark, false);
            this.txtCustomerRemark.Size = new Size(0x124, 0x15);
            this.txtCustomerRemark.TabIndex = 9;
            this.textboxValidator1.SetDisplayName(this.txtCustomerAddress, null);
            this.txtCustomerAddress.Location = new Point(0x60, 0xf6);
            this.txtCustomerAddress.MaxLength = 40;
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.textboxValidator1.SetRequired(this.txtCustomerAddress, false);
            this.txtCustomerAddress.Size = new Size(0x124, 0x15);
            this.txtCustomerAddress.TabIndex = 8;
            this.textboxValidator1.SetDisplayName(this.txtCustomerEmail, null);
            this.txtCustomerEmail.ImeMode = ImeMode.Disable;
            this.txtCustomerEmail.Location = new Point(0x60, 0xdb);
            this.txtCustomerEmail.MaxLength = 40;
            this.txtCustomerEmail.Name = "txtCustomerEmail";
            this.textboxValidator1.SetRequired(this.txtCustomerEmail, false);
            this.txtCustomerEmail.Size = new Size(0x124, 0x15);
            this.txtCustomerEmail.TabIndex = 7;
            this.textboxValidator1.SetDisplayName(this.txtCustomerMobilePhone, null);
            this.txtCustomerMobilePhone.ImeMode = ImeMode.Disable;
            this.txtCustomerMobilePhone.Location = new Point(0x60, 0xa5);
            this.txtCustomerMobilePhone.MaxLength = 40;
            this.txtCustomerMobilePhone.Name = "txtCustomerMobilePhone";
            this.textboxValidator1.SetRequired(this.txtCustomerMobilePhone, false);
            this.txtCustomerMobilePhone.Size = new Size(0x85, 0x15);
            this.txtCustomerMobilePhone.TabIndex = 6;
            this.textboxValidator1.SetDisplayName(this.txtCustomerPhone, null);
            this.txtCustomerPhone.ImeMode = ImeMode.Disable;
            this.txtCustomerPhone.Location = new Point(0x60, 0xc0);
            this.txtCustomerPhone.MaxLength = 40;
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.textboxValidator1.SetRequired(this.txtCustomerPhone, false);
            this.txtCustomerPhone.Size = new Size(0x85, 0x15);
            this.txtCustomerPhone.TabIndex = 5;
            this.textboxValidator1.SetDisplayName(this.txtCustomerJm, null);
            this.txtCustomerJm.Location = new Point(0x60, 0x39);
            this.txtCustomerJm.MaxLength = 40;
            this.txtCustomerJm.Name = "txtCustomerJm";
            this.textboxValidator1.SetRequired(this.txtCustomerJm, true);
            this.txtCustomerJm.Size = new Size(0x85, 0x15);
            this.txtCustomerJm.TabIndex = 1;
            this.textboxValidator1.SetDisplayName(this.txtCustomerName, null);
            this.txtCustomerName.Location = new Point(0x60, 30);
            this.txtCustomerName.MaxLength = 40;
            this.txtCustomerName.Name = "txtCustomerName";
            this.textboxValidator1.SetRequired(this.txtCustomerName, true);
            this.txtCustomerName.Size = new Size(0x85, 0x15);
            this.txtCustomerName.TabIndex = 0;
            this.txtCustomerName.TextChanged += new EventHandler(this.txtCustomerName_TextChanged);
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x20, 60);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x1d, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "简码";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x20, 0x21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x1d, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓名";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x20, 0x8d);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x1d, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "职业";
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x20, 0xde);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x35, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "电子邮件";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x20, 0x57);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x1d, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "性别";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x20, 0x114);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x1d, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "备注";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x20, 0xf9);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x35, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "联系地址";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x20, 0x72);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x1d, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "生日";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x20, 0xc3);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "联系电话";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x20, 0xa8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "手机号码";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.ClientSize = new Size(0x1d0, 0x156);
            base.Controls.Add(this.groupBox1);
            base.Name = "FormCustomer";
            this.Text = "顾客资料";
            base.Load += new EventHandler(this.FormCustomer_Load);
            base.Controls.SetChildIndex(this.groupBox1, 0);
            ((ISupportInitialize) this.bindingSourceDefault).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Needs a current row in the grid. A cell holding null throws here; a DBNull cell becomes
        /// an empty string.
        /// </summary>
        private void Loading()
        {
            DataGridViewRow currentRow = this.dgv.CurrentRow;
            // Setting the name fires txtCustomerName_TextChanged, which fills the short code from
            // the name. The next line then overwrites it with the stored code, so these two lines
            // must stay in this order.
            this.txtCustomerName.Text = currentRow.Cells["CustomerName"].Value.ToString();
            this.txtCustomerJm.Text = currentRow.Cells["CustomerJm"].Value.ToString();
            // With DropDownList style, setting Text selects the matching item. A stored value that
            // matches neither item leaves SelectedIndex at -1, and FormCustomer_Load then selects
            // the first item.
            this.cboCustomerSex.Text = currentRow.Cells["CustomerSex"].Value.ToString();
            // Mono's DateTimePicker.Text reads only its own display format, so the stored date is
            // set as the Value.
            if (currentRow.Cells["CustomerBirthday"].Value != DBNull.Value)
            {
                this.cboCustomerBirthday.Value = (DateTime) currentRow.Cells["CustomerBirthday"].Value;
            }
            this.cboCustomerWork.CboCustom.Text = currentRow.Cells["CustomerWork"].Value.ToString();
            this.txtCustomerMobilePhone.Text = currentRow.Cells["CustomerMobilePhone"].Value.ToString();
            this.txtCustomerPhone.Text = currentRow.Cells["CustomerPhone"].Value.ToString();
            this.txtCustomerEmail.Text = currentRow.Cells["CustomerEmail"].Value.ToString();
            this.txtCustomerAddress.Text = currentRow.Cells["CustomerAddress"].Value.ToString();
            this.txtCustomerRemark.Text = currentRow.Cells["CustomerRemark"].Value.ToString();
        }

        /// <summary>
        /// The grid row is already changed when Update runs.
        /// </summary>
        protected override void Save()
        {
            // Close runs only after Update returns, so if Update throws, the form stays open with
            // the grid row already changed.
            Cyribex.BLL.Customer customer = new Cyribex.BLL.Customer();
            Cyribex.Model.Customer model = this.GetModel();
            customer.Update(model);
            base.Close();
        }

        private void txtCustomerName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit of the name, so any short code typed by hand is replaced once the
            // name changes.
            this.txtCustomerJm.Text = PinYin.ToChineseSpell(this.txtCustomerName.Text.Trim());
        }
    }
}
