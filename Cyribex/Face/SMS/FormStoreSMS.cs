/*
 * Recharge dialog: the user enters a recharge card number and a password. Saving sends them, with
 * the configured serial, to SmsCom.ChargeUp and reports the result code in a message box. The
 * window closes only when the charge succeeds, so on any other result the user can correct the
 * input and retry.
 */
using System.ComponentModel;

using System.Windows.Forms;

namespace Cyribex.Face.SMS
{
    public   class FormStoreSMS : Cyribex.FormLibrary.BaseEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxFillCardPwd;
        private System.Windows.Forms.TextBox textBoxFillCardSn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxFillCardPwd = new System.Windows.Forms.TextBox();
            this.textBoxFillCardSn = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDefault)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxFillCardPwd);
            this.groupBox1.Controls.Add(this.textBoxFillCardSn);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 104);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // textBoxFillCardPwd
            // 
            this.textboxValidator1.SetDisplayName(this.textBoxFillCardPwd, null);
            this.textBoxFillCardPwd.Location = new System.Drawing.Point(82, 63);
            this.textBoxFillCardPwd.Name = "textBoxFillCardPwd";
            this.textboxValidator1.SetRequired(this.textBoxFillCardPwd, false);
            this.textBoxFillCardPwd.Size = new System.Drawing.Size(252, 21);
            this.textBoxFillCardPwd.TabIndex = 1;
            // 
            // textBoxFillCardSn
            // 
            this.textboxValidator1.SetDisplayName(this.textBoxFillCardSn, null);
            this.textBoxFillCardSn.Location = new System.Drawing.Point(82, 26);
            this.textBoxFillCardSn.Name = "textBoxFillCardSn";
            this.textboxValidator1.SetRequired(this.textBoxFillCardSn, false);
            this.textBoxFillCardSn.Size = new System.Drawing.Size(252, 21);
            this.textBoxFillCardSn.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "密    码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "充值卡号";
            // 
            // FormStoreSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(361, 129);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormStoreSMS";
            this.Text = "充值";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDefault)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FormStoreSMS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base save runs first. The status code is then matched against each known value, and
        /// each match shows its own message. A code outside the listed ones shows no message and
        /// leaves the dialog open.
        /// </summary>
        protected override void Save()
        {
            base.Save();
            string smsSn = Cyribex.Common.ConfigHelper.GetConfig("SMSSn");
            // Both fields are trimmed, so leading or trailing spaces never reach the charge call.
            // The serial comes from the SMSSn configuration entry.
            int dwdStatus=Cyribex.Common.SmsCom.ChargeUp(smsSn, textBoxFillCardSn.Text.Trim(), textBoxFillCardPwd.Text.Trim());
            //	返回值：
            //1 充值成功
            //0 充值失败
            //-1 未知故障
            //100 charid（序列号） 为空或者无效
            //101 网络故障
            //102 其他参数故障
            //106 用户数据库身份验证不通过 如充值账号或密码出错
            if (dwdStatus == 1)
            {
                MessageBox.Show("充值成功");
                Close();
            }
            else if (dwdStatus == 101)
            {
                MessageBox.Show("网络故障");
            }
            else if (dwdStatus == 102)
            {
                MessageBox.Show("其它故障");
            }
            else if (dwdStatus == 100)
            {
                MessageBox.Show("序列号码为空或无效");
            }
            else if (dwdStatus == 106)
            {
                MessageBox.Show("卡号或密码为空或无效");
            }
            else if (dwdStatus == 0)
            {
                MessageBox.Show("失败");
            }
            else if (dwdStatus == -1)
            {
                MessageBox.Show("未知故障");
            }
        }
    }
}
