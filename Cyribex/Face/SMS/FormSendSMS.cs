/*
 * Loads the customer list into a grid with an added boolean Selected column, ticking customers
 * whose mobile number was passed to the constructor, and fills a template drop-down from SMSInfo.
 * Choosing a template copies its content into the message box, where it can still be edited.
 * Sending commits pending grid edits, checks the configured serial, the ticked rows and the text,
 * then calls SmsCom.SendSMS once per ticked customer and reports how many succeeded and which
 * names failed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cyribex.Common;

namespace Cyribex.Face.SMS
{
    /// <summary>
    /// 发送短信：勾选顾客，输入短信内容或选用短信模板，逐个手机号码发送，发送后说明发送了多少条、哪些失败
    /// </summary>
    public class FormSendSMS : Form
    {
        /// <summary>
        /// 打开时勾选的手机号码（生日提醒交来的顾客）
        /// </summary>
        private List<string> mobiles = new List<string>();

        public FormSendSMS()
        {
            InitializeComponent();
        }

        /// <param name="mobiles">要勾选的顾客的手机号码</param>
        public FormSendSMS(IEnumerable<string> mobiles)
            : this()
        {
            // The numbers are only stored here; Load matches them against the customer rows.
            this.mobiles.AddRange(mobiles);
        }

        private void FormSendSMS_Load(object sender, EventArgs e)
        {
            DataTable customers = new BLL.Query().GetList("", "顾客列表");
            // Added in memory only; the grid's Selected column binds to it by DataPropertyName,
            // because AutoGenerateColumns is off.
            customers.Columns.Add("Selected", typeof(bool));
            foreach (DataRow r in customers.Rows)
            {
                // Exact string match, so a number stored with extra spaces or a prefix stays
                // unticked; every row gets true or false, never DBNull.
                r["Selected"] = mobiles.Contains(r["CustomerMobilePhone"].ToString());
            }
            dgvCustomer.DataSource = customers;
            cboTemplate.DataSource = new BLL.Query().SelectData("*", "SMSInfo", "", "SMSID");
            cboTemplate.DisplayMember = "SType";
            // Clearing the selection before attaching the handler keeps the binding from copying
            // the first template into txtContent when the form opens.
            cboTemplate.SelectedIndex = -1;
            cboTemplate.SelectedIndexChanged += new EventHandler(this.cboTemplate_SelectedIndexChanged);
        }

        /// <summary>
        /// 选用模板的内容
        /// </summary>
        private void cboTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTemplate.SelectedItem != null)
            {
                txtContent.Text = ((DataRowView)cboTemplate.SelectedItem)["SInfo"].ToString();
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Both calls commit a checkbox the user has just clicked; without them the last tick
            // may not yet be in the DataTable and Select would miss it.
            dgvCustomer.EndEdit();
            BindingContext[dgvCustomer.DataSource].EndCurrentEdit();
            string sn = ConfigHelper.GetConfig("SMSSn");
            DataRow[] selected = ((DataTable)dgvCustomer.DataSource).Select("Selected = True");
            if (string.IsNullOrEmpty(sn))
            {
                MessageBox.Show(" 请先在短信设置中设置序列号！");
                return;
            }
            if (selected.Length == 0)
            {
                MessageBox.Show(" 请勾选接收短信的顾客！");
                return;
            }
            if (txtContent.Text.Trim() == "")
            {
                MessageBox.Show(" 请输入短信内容！");
                return;
            }
            List<string> failed = new List<string>();
            foreach (DataRow r in selected)
            {
                // Only a return of 1 counts as success; any other value records the customer's
                // name.
                if (SmsCom.SendSMS(sn, r["CustomerMobilePhone"].ToString(), txtContent.Text.Trim()) != 1)
                {
                    failed.Add(r["CustomerName"].ToString());
                }
            }
            // Example: with 5 ticked and 2 failed, the message reports 3 sent, then the two names
            // joined by a full-width comma.
            MessageBox.Show(" 已发送 " + (selected.Length - failed.Count) + " 条短信！" + (failed.Count > 0 ? "\r\n 发送失败：" + string.Join("，", failed.ToArray()) : ""));
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSend = new System.Windows.Forms.ToolStripButton();
            this.dgvCustomer = new System.Windows.Forms.DataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerMobilePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboTemplate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomer)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSend});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Name = "btnSend";
            this.btnSend.Text = " 发送 ";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // dgvCustomer
            // 
            this.dgvCustomer.AllowUserToAddRows = false;
            this.dgvCustomer.AllowUserToDeleteRows = false;
            this.dgvCustomer.AutoGenerateColumns = false;
            this.dgvCustomer.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCustomer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.CustomerName,
            this.CustomerMobilePhone});
            this.dgvCustomer.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvCustomer.Name = "dgvCustomer";
            this.dgvCustomer.RowHeadersVisible = false;
            this.dgvCustomer.Size = new System.Drawing.Size(300, 335);
            this.dgvCustomer.TabIndex = 1;
            // 
            // Selected
            // 
            this.Selected.DataPropertyName = "Selected";
            this.Selected.HeaderText = "选择";
            this.Selected.Name = "Selected";
            this.Selected.Width = 50;
            // 
            // CustomerName
            // 
            this.CustomerName.DataPropertyName = "CustomerName";
            this.CustomerName.HeaderText = "顾客姓名";
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.ReadOnly = true;
            // 
            // CustomerMobilePhone
            // 
            this.CustomerMobilePhone.DataPropertyName = "CustomerMobilePhone";
            this.CustomerMobilePhone.HeaderText = "手机号码";
            this.CustomerMobilePhone.Name = "CustomerMobilePhone";
            this.CustomerMobilePhone.ReadOnly = true;
            this.CustomerMobilePhone.Width = 120;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cboTemplate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtContent);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "短信模板";
            // 
            // cboTemplate
            // 
            this.cboTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplate.Location = new System.Drawing.Point(80, 12);
            this.cboTemplate.Name = "cboTemplate";
            this.cboTemplate.Size = new System.Drawing.Size(200, 20);
            this.cboTemplate.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Text = "短信内容";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(12, 68);
            this.txtContent.MaxLength = 70;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(270, 150);
            this.txtContent.TabIndex = 1;
            // 
            // FormSendSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 360);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvCustomer);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormSendSMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "发送短信";
            this.Load += new System.EventHandler(this.FormSendSMS_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomer)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSend;
        private System.Windows.Forms.DataGridView dgvCustomer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerMobilePhone;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboTemplate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtContent;
    }
}
