using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cyribex.Face.SMS;

namespace Cyribex.Face.BaseInfo.Customer
{
    /// <summary>
    /// 生日提醒：列出今天起若干天内过生日的顾客
    /// </summary>
    public class FormBirthdayWake : Form
    {
        public FormBirthdayWake()
        {
            InitializeComponent();
        }

        private void FormBirthdayWake_Load(object sender, EventArgs e)
        {
            BirthdayShow();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BirthdayShow();
        }

        /// <summary>
        /// 给选中的顾客发送短信
        /// </summary>
        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            List<string> mobiles = new List<string>();
            foreach (DataGridViewRow row in dgvCustomer.SelectedRows)
            {
                mobiles.Add(row.Cells["CustomerMobilePhone"].Value.ToString());
            }
            FormSendSMS form = new FormSendSMS(mobiles);
            form.ShowDialog(this);
        }

        /// <summary>
        /// 按输入的天数查询；天数不是数字时提示，列表不变
        /// </summary>
        private void BirthdayShow()
        {
            int dayNum;
            if (!int.TryParse(txtDayNum.Text.Trim(), out dayNum) || dayNum < 0)
            {
                MessageBox.Show(" 请输入正确的提醒天数！");
                return;
            }
            dgvCustomer.DataSource = new Cyribex.BLL.Customer().GetBirthdayWake(dayNum);
            dgvCustomer.Columns["CustomerName"].HeaderText = "顾客姓名";
            dgvCustomer.Columns["CustomerJm"].HeaderText = "简码";
            dgvCustomer.Columns["CustomerSex"].HeaderText = "性别";
            dgvCustomer.Columns["CustomerBirthday"].HeaderText = "生日";
            dgvCustomer.Columns["CustomerWork"].HeaderText = "职业";
            dgvCustomer.Columns["CustomerPhone"].HeaderText = "联系电话";
            dgvCustomer.Columns["CustomerMobilePhone"].HeaderText = "手机号码";
            dgvCustomer.Columns["CustomerBirthday"].DefaultCellStyle.Format = "d";
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtDayNum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnQuery = new System.Windows.Forms.ToolStripButton();
            this.btnSendSMS = new System.Windows.Forms.ToolStripButton();
            this.dgvCustomer = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomer)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txtDayNum,
            this.toolStripLabel2,
            this.btnQuery,
            this.btnSendSMS});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = " 今天起 ";
            // 
            // txtDayNum
            // 
            this.txtDayNum.Name = "txtDayNum";
            this.txtDayNum.Size = new System.Drawing.Size(40, 25);
            this.txtDayNum.Text = "7";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = " 天内过生日的顾客 ";
            // 
            // btnQuery
            // 
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Text = " 查询 ";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Text = " 发送短信 ";
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click);
            // 
            // dgvCustomer
            // 
            this.dgvCustomer.AllowUserToAddRows = false;
            this.dgvCustomer.AllowUserToDeleteRows = false;
            this.dgvCustomer.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustomer.Location = new System.Drawing.Point(0, 25);
            this.dgvCustomer.Name = "dgvCustomer";
            this.dgvCustomer.ReadOnly = true;
            this.dgvCustomer.RowHeadersVisible = false;
            this.dgvCustomer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomer.Size = new System.Drawing.Size(640, 375);
            this.dgvCustomer.TabIndex = 1;
            // 
            // FormBirthdayWake
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.dgvCustomer);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormBirthdayWake";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生日提醒";
            this.Load += new System.EventHandler(this.FormBirthdayWake_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtDayNum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton btnQuery;
        private System.Windows.Forms.ToolStripButton btnSendSMS;
        private System.Windows.Forms.DataGridView dgvCustomer;
    }
}
