/*
 * Edits the SMS serial number kept under the SMSSn configuration key. The constructor fills the
 * text box from the configuration, Save writes the trimmed text back to the configuration file,
 * and the recharge button opens FormStoreSMS as a dialog owned by this form.
 */
using System;
using System.Windows.Forms;
using Cyribex.Common;

namespace Cyribex.Face.SMS
{
    /// <summary>
    /// 短信设置：短信账号的序列号（设置 SMSSn，写入程序的配置文件）和充值
    /// </summary>
    public class FormManageSMS : Form
    {
        public FormManageSMS()
        {
            InitializeComponent();
            txtSMSSn.Text = ConfigHelper.GetConfiguration("SMSSn");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Spaces around the serial number are trimmed first, so a pasted value is saved
            // without them.
            ConfigHelper.SetConfiguration("SMSSn", txtSMSSn.Text.Trim(), ConfigHelper.ConfigPath());
            MessageBox.Show(" 保存成功！");
        }

        private void btnStore_Click(object sender, EventArgs e)
        {
            FormStoreSMS form = new FormStoreSMS();
            form.ShowDialog(this);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnStore = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSMSSn = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnStore});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(360, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = " 保存 ";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnStore
            // 
            this.btnStore.Name = "btnStore";
            this.btnStore.Text = " 充值 ";
            this.btnStore.Click += new System.EventHandler(this.btnStore_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 50);
            this.label1.Name = "label1";
            this.label1.Text = "序列号";
            // 
            // txtSMSSn
            // 
            this.txtSMSSn.Location = new System.Drawing.Point(80, 46);
            this.txtSMSSn.Name = "txtSMSSn";
            this.txtSMSSn.Size = new System.Drawing.Size(250, 21);
            this.txtSMSSn.TabIndex = 1;
            // 
            // FormManageSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 90);
            this.Controls.Add(this.txtSMSSn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormManageSMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "短信设置";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnStore;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSMSSn;
    }
}
