/*
 * Implements an edit dialog for one staff record held in the current DataRowView of
 * bindingSourceDefault. On load, Binding copies that row into the controls and val keeps the ID
 * the row opened with. On save, SetModel writes the controls back into the row and builds the
 * model. Save then checks the ID with the business layer's Exists when adding, or when an edit
 * changed the ID. It then calls Add or Update, commits the row with EndEdit and closes. Cancel and
 * a duplicate edit roll the row back with CancelEdit; isAdd, given at construction, picks the add
 * or update path in Save and in SetModel.
 */
using System;
using System.Windows.Forms;
using Cyribex.BLL;
using Cyribex.FormLibrary;
using Cyribex.ControlLibrary;
using System.Drawing;
using System.ComponentModel;
using Cyribex.Model;
using Cyribex.Common;

namespace Cyribex.Face.BaseInfo.Employee
{
    /// <summary>
    /// Edit dialog for one staff record. It reads from and writes back to the current row of the
    /// base form's binding source, and saves through the business layer.
    /// </summary>
    public class FormEmployee : BaseEditForm
    {

        /// <summary>
        /// 保存待修改前的一个值（用于判断当前值是否已经修改）
        /// </summary>
        private string val;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Despite the cbo prefix this is a date picker; SetModel reads its Text, not its Value,
        /// for both the row and the model.
        /// </summary>
        private DateTimePicker cboEmployeeBirthday;
        private ComboBox cboEmployeeSex;
        private TextBox txtEmployeeRemark;
        private TextBox txtEmployeeAddress;
        private TextBox txtEmployeeEmail;
        private TextBox txtEmployeeMobilePhone;
        private TextBox txtEmployeePhone;
        private TextBox txtEmployeeID;
        private TextBox txtEmployeeName;
        private Label label14;
        private Label label1;
        private Label label4;
        private Label label13;
        private Label label2;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label3;
        /// <summary>
        /// Its visible text is reached through CboCustom, both when filling the form and when
        /// saving.
        /// </summary>
        private CustomCombo cboEmployeeType;

        /// <summary>
        /// Passes neither isAdd nor a binding source to the base class, and leaves
        /// cboEmployeeType.ItemType at the empty designer value.
        /// </summary>
        public FormEmployee()
        {
            InitializeComponent();
        }

        /// <summary>
        /// bindingSource is the source whose Current row Binding fills from and SetModel writes
        /// into; isAdd is read by Save and SetModel.
        /// </summary>
        public FormEmployee(bool isAdd, BindingSource bindingSource)
            : base(isAdd, bindingSource)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the designer code sets ItemType to an empty
            // string and would overwrite this value.
            cboEmployeeType.ItemType = "工作类型";

        }

        /// <summary>
        /// Wired to the form's Load event inside InitializeComponent, so it runs before any Save
        /// can read val.
        /// </summary>
        private void FormEmployee_Load(object sender, EventArgs e)
        {
            // Fill the controls first so that val captures the ID the row held when the dialog
            // opened.
            Binding();
            val = txtEmployeeID.Text;

        }

        /// <summary>
        /// SetModel runs before the duplicate check, so the current row already holds the typed
        /// values whether or not the save goes ahead.
        /// </summary>
        protected override void Save()
        {
            // A new business-layer object is created on each save; nothing is kept between calls.
            Cyribex.BLL.Employee bll = new Cyribex.BLL.Employee();
            Cyribex.Model.Employee t = SetModel();
            if (isAdd)
            {
                // On a duplicate ID the dialog stays open with focus on the ID box, and the row
                // keeps the values just written.
                if (bll.Exists(txtEmployeeID.Text))
                {
                    MessageBox.Show("员工编号重复,请重新输入! ");
                    txtEmployeeID.Focus();
                    return;
                }
                else
                {

                    // The store write comes first and EndEdit follows, so the row is committed
                    // only after the store write has run.
                    bll.Add(t);
                    bindingSourceDefault.EndEdit();
                }
            }
            else
            {
                // The lookup runs only when the ID was changed, so an unchanged ID is never
                // reported as a duplicate of its own record.
                if (txtEmployeeID.Text != val)
                {
                    // Example: the dialog opened with val "E01" and the box now reads "E02". If
                    // "E02" already exists, the message shows and the dialog stays open; otherwise
                    // the update runs.
                    if (bll.Exists(txtEmployeeID.Text))
                    {
                        MessageBox.Show("员工编号重复,请重新输入! ");                
                        // Reverts the values SetModel wrote into the row.
                        bindingSourceDefault.CancelEdit();
                        return;
                    }
                    else
                    {
                        // Same store write and commit as the unchanged-ID branch below; only the
                        // duplicate check differs.
                        bll.Update(t);
                        bindingSourceDefault.EndEdit(); 
                    }
                    
                }
                else
                {

                    bll.Update(t);
                    bindingSourceDefault.EndEdit();
                }

            }
            // The dialog closes only after the store write and EndEdit have run.
            Close();
        }

        /// <summary>
        /// Reads each named column by its string name, so every one of these columns must exist in
        /// the row's table.
        /// </summary>
        private void Binding()
        {
            // With no current row, the controls keep their designer defaults.
            if (bindingSourceDefault.Current != null)
            {
                System.Data.DataRowView current = (System.Data.DataRowView)bindingSourceDefault.Current;
                // A DBNull column gives an empty string through ToString, so null fields show as
                // empty boxes.
                txtEmployeeID.Text = current["EmployeeID"].ToString();
                txtEmployeeName.Text = current["EmployeeName"].ToString();
                cboEmployeeSex.Text = current["EmployeeSex"].ToString();
                // Mono's DateTimePicker.Text reads only its own display format, so the stored date
                // is set as the Value.
                if (current["EmployeeBirthday"] != DBNull.Value)
                {
                    // When the birthday is DBNull, the picker keeps the value set in
                    // InitializeComponent.
                    cboEmployeeBirthday.Value = (DateTime)current["EmployeeBirthday"];
                }
                cboEmployeeType.CboCustom.Text = current["EmployeeType"].ToString();
                txtEmployeeMobilePhone.Text = current["EmployeeMobilePhone"].ToString();
                txtEmployeePhone.Text = current["EmployeePhone"].ToString();
                txtEmployeeEmail.Text = current["EmployeeEmail"].ToString();
                txtEmployeeAddress.Text = current["EmployeeAddress"].ToString();
                txtEmployeeRemark.Text = current["EmployeeRemark"].ToString();
                
            }

        }

        /// <summary>
        /// Requires a current row. It copies the form into that row so the list shows the edit,
        /// then builds the model for the store.
        /// </summary>
        private Cyribex.Model.Employee SetModel()
        {
            // With no current row the cast yields null and the first indexer call throws
            // NullReferenceException; a current item that is not a DataRowView throws
            // InvalidCastException.
            System.Data.DataRowView current = (System.Data.DataRowView)bindingSourceDefault.Current;
            //修改界面显示
            current["EmployeeID"] = txtEmployeeID.Text;
            current["EmployeeName"] = txtEmployeeName.Text;
            current["EmployeeSex"] = cboEmployeeSex.Text;
            // The row receives the picker's display text, the same text that is parsed into the
            // model below.
            current["EmployeeBirthday"] = cboEmployeeBirthday.Text;
            current["EmployeeType"] = cboEmployeeType.CboCustom.Text;
            current["EmployeeMobilePhone"] = txtEmployeeMobilePhone.Text;
            current["EmployeePhone"] = txtEmployeePhone.Text;
            current["EmployeeEmail"] = txtEmployeeEmail.Text;
            current["EmployeeAddress"] = txtEmployeeAddress.Text;
            current["EmployeeRemark"] = txtEmployeeRemark.Text;

            //保存到数据库里
            Cyribex.Model.Employee t = new Cyribex.Model.Employee();
            t.EmployeeID = txtEmployeeID.Text;
            t.EmployeeName = txtEmployeeName.Text;
            t.EmployeeSex = cboEmployeeSex.Text;
            // Parsed with the current culture, and throws FormatException if the text cannot be
            // read as a date.
            t.EmployeeBirthday = DateTime.Parse(cboEmployeeBirthday.Text);
            t.EmployeeType = cboEmployeeType.CboCustom.Text;
            t.EmployeeMobilePhone = txtEmployeeMobilePhone.Text;
            t.EmployeePhone = txtEmployeePhone.Text;
            t.EmployeeEmail = txtEmployeeEmail.Text;
            t.EmployeeAddress = txtEmployeeAddress.Text;
            t.EmployeeRemark = txtEmployeeRemark.Text;
            if (isAdd)
            {
                // A new record gets its key here, and it is written into the row so the list row
                // and the stored record share it.
                t.AutoGuid = Guid.NewGuid().ToString();
                // Written through Row, the underlying DataRow, rather than the view.
                current.Row["AutoGuid"] = t.AutoGuid;
            }
            else
            {
                // An edit keeps the key already in the row; a DBNull key would become an empty
                // string here.
                t.AutoGuid = current.Row["AutoGuid"].ToString();
            }

            return t;
        }


        /// <summary>
        /// Runs in place of Save when the base form cancels; the controls themselves are left as
        /// typed.
        /// </summary>
        protected override void Cancel()
        {
            // Discards the pending edits on the current row.
            bindingSourceDefault.CancelEdit();
        }

        /// <summary>
        /// The container is released only on an explicit dispose and when it is non-null;
        /// base.Dispose always runs afterward.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new System.Windows.Forms.GroupBox();
            cboEmployeeType = new Cyribex.ControlLibrary.CustomCombo();
            label9 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            cboEmployeeBirthday = new System.Windows.Forms.DateTimePicker();
            cboEmployeeSex = new System.Windows.Forms.ComboBox();
            txtEmployeeRemark = new System.Windows.Forms.TextBox();
            txtEmployeeAddress = new System.Windows.Forms.TextBox();
            txtEmployeeEmail = new System.Windows.Forms.TextBox();
            txtEmployeeMobilePhone = new System.Windows.Forms.TextBox();
            txtEmployeePhone = new System.Windows.Forms.TextBox();
            txtEmployeeID = new System.Windows.Forms.TextBox();
            txtEmployeeName = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceDefault)).BeginInit();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.cboEmployeeType);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(cboEmployeeBirthday);
            groupBox1.Controls.Add(cboEmployeeSex);
            groupBox1.Controls.Add(txtEmployeeRemark);
            groupBox1.Controls.Add(txtEmployeeAddress);
            groupBox1.Controls.Add(txtEmployeeEmail);
            groupBox1.Controls.Add(txtEmployeeMobilePhone);
            groupBox1.Controls.Add(txtEmployeePhone);
            groupBox1.Controls.Add(txtEmployeeID);
            groupBox1.Controls.Add(txtEmployeeName);
            groupBox1.Controls.Add(label14);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label13);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label3);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 25);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(452, 318);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = "填写员工信息";
            // 
            // cboEmployeeType
            // 
            this.cboEmployeeType.ItemType = "";
            this.cboEmployeeType.Location = new System.Drawing.Point(96, 138);
            this.cboEmployeeType.Name = "cboEmployeeType";
            this.cboEmployeeType.Size = new System.Drawing.Size(156, 22);
            this.cboEmployeeType.StrItem = "";
            this.cboEmployeeType.TabIndex = 10;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = System.Drawing.Color.Green;
            label9.Location = new System.Drawing.Point(258, 146);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(137, 12);
            label9.TabIndex = 9;
            label9.Text = "点击【…】可添加新职业";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.ForeColor = System.Drawing.Color.Green;
            label11.Location = new System.Drawing.Point(258, 60);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(65, 12);
            label11.TabIndex = 9;
            label11.Text = "* 必须填写";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.Color.Green;
            label12.Location = new System.Drawing.Point(258, 33);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(65, 12);
            label12.TabIndex = 7;
            label12.Text = "* 必须填写";
            // 
            // cboEmployeeBirthday
            // 
            cboEmployeeBirthday.Location = new System.Drawing.Point(96, 110);
            cboEmployeeBirthday.Name = "cboEmployeeBirthday";
            cboEmployeeBirthday.Size = new System.Drawing.Size(133, 21);
            cboEmployeeBirthday.TabIndex = 3;
            cboEmployeeBirthday.Value = new System.DateTime(2008, 12, 13, 0, 0, 0, 0);
            // 
            // cboEmployeeSex
            // 
            cboEmployeeSex.FormattingEnabled = true;
            cboEmployeeSex.Items.AddRange(new object[] {
            "男",
            "女"});
            cboEmployeeSex.Location = new System.Drawing.Point(96, 84);
            cboEmployeeSex.Name = "cboEmployeeSex";
            cboEmployeeSex.Size = new System.Drawing.Size(133, 20);
            cboEmployeeSex.TabIndex = 2;
            // 
            // txtEmployeeRemark
            // 
            this.textboxValidator1.SetDisplayName(txtEmployeeRemark, null);
            txtEmployeeRemark.Location = new System.Drawing.Point(96, 273);
            txtEmployeeRemark.MaxLength = 40;
            txtEmployeeRemark.Name = "txtEmployeeRemark";
            this.textboxValidator1.SetRequired(txtEmployeeRemark, false);
            txtEmployeeRemark.Size = new System.Drawing.Size(234, 21);
            txtEmployeeRemark.TabIndex = 9;
            // 
            // txtEmployeeAddress
            // 
            this.textboxValidator1.SetDisplayName(txtEmployeeAddress, null);
            txtEmployeeAddress.Location = new System.Drawing.Point(96, 246);
            txtEmployeeAddress.MaxLength = 40;
            txtEmployeeAddress.Name = "txtEmployeeAddress";
            this.textboxValidator1.SetRequired(txtEmployeeAddress, false);
            txtEmployeeAddress.Size = new System.Drawing.Size(234, 21);
            txtEmployeeAddress.TabIndex = 8;
            // 
            // txtEmployeeEmail
            // 
            this.textboxValidator1.SetDisplayName(txtEmployeeEmail, null);
            txtEmployeeEmail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            txtEmployeeEmail.Location = new System.Drawing.Point(96, 219);
            txtEmployeeEmail.MaxLength = 40;
            txtEmployeeEmail.Name = "txtEmployeeEmail";
            this.textboxValidator1.SetRequired(txtEmployeeEmail, false);
            txtEmployeeEmail.Size = new System.Drawing.Size(234, 21);
            txtEmployeeEmail.TabIndex = 7;
            // 
            // txtEmployeeMobilePhone
            // 
            this.textboxValidator1.SetDisplayName(txtEmployeeMobilePhone, null);
            txtEmployeeMobilePhone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            txtEmployeeMobilePhone.Location = new System.Drawing.Point(96, 192);
            txtEmployeeMobilePhone.MaxLength = 40;
            txtEmployeeMobilePhone.Name = "txtEmployeeMobilePhone";
            this.textboxValidator1.SetRequired(txtEmployeeMobilePhone, false);
            txtEmployeeMobilePhone.Size = new System.Drawing.Size(133, 21);
            txtEmployeeMobilePhone.TabIndex = 6;
            // 
            // txtEmployeePhone
            // 
            this.textboxValidator1.SetDisplayName(txtEmployeePhone, null);
            txtEmployeePhone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            txtEmployeePhone.Location = new System.Drawing.Point(96, 165);
            txtEmployeePhone.MaxLength = 40;
            txtEmployeePhone.Name = "txtEmployeePhone";
            this.textboxValidator1.SetRequired(txtEmployeePhone, false);
            txtEmployeePhone.Size = new System.Drawing.Size(133, 21);
            txtEmployeePhone.TabIndex = 5;
            // 
            // txtEmployeeID
            // 
            this.textboxValidator1.SetDisplayName(txtEmployeeID, "【编号】");
            txtEmployeeID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            txtEmployeeID.Location = new System.Drawing.Point(96, 30);
            txtEmployeeID.MaxLength = 20;
            txtEmployeeID.Name = "txtEmployeeID";
            this.textboxValidator1.SetRequired(txtEmployeeID, true);
            txtEmployeeID.Size = new System.Drawing.Size(133, 21);
            txtEmployeeID.TabIndex = 0;
            // 
            // txtEmployeeName
            // 
            this.textboxValidator1.SetDisplayName(txtEmployeeName, "【姓名】");
            txtEmployeeName.Location = new System.Drawing.Point(96, 57);
            txtEmployeeName.MaxLength = 40;
            txtEmployeeName.Name = "txtEmployeeName";
            this.textboxValidator1.SetRequired(txtEmployeeName, true);
            txtEmployeeName.Size = new System.Drawing.Size(133, 21);
            txtEmployeeName.TabIndex = 1;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(32, 33);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(29, 12);
            label14.TabIndex = 0;
            label14.Text = "编号";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(32, 60);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 12);
            label1.TabIndex = 0;
            label1.Text = "姓名";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(32, 141);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(53, 12);
            label4.TabIndex = 0;
            label4.Text = "工作类型";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(32, 222);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(53, 12);
            label13.TabIndex = 0;
            label13.Text = "电子邮件";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(32, 87);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 12);
            label2.TabIndex = 0;
            label2.Text = "性别";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(32, 276);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(29, 12);
            label8.TabIndex = 0;
            label8.Text = "备注";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(32, 249);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(53, 12);
            label7.TabIndex = 0;
            label7.Text = "联系地址";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(32, 114);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(29, 12);
            label6.TabIndex = 0;
            label6.Text = "生日";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(32, 195);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 12);
            label5.TabIndex = 0;
            label5.Text = "手机号码";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(32, 168);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(53, 12);
            label3.TabIndex = 0;
            label3.Text = "联系电话";
            // 
            // FormEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(452, 343);
            this.Controls.Add(groupBox1);
            this.Name = "FormEmployee";
            this.Text = "员工资料";
            this.Load += new System.EventHandler(this.FormEmployee_Load);
            this.Controls.SetChildIndex(groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(bindingSourceDefault)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
