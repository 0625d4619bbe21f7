/*
 * Restores data by overwriting the database file named by PubConstant.DataSource with a chosen
 * .mdb backup. The file must exist and the user must confirm first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Cyribex.DBUtility;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 数据恢复：确认后把选定的备份文件复制到连接字符串所指的数据库上
    /// </summary>
    public class FormDataRecover : Form
    {
        public FormDataRecover()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The filter lists only .mdb files, but the text box can still be edited to any path.
            dialog.Filter = "数据库备份|*.mdb";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = dialog.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // File.Exists returns false for an empty or missing path, so both are rejected before
            // the confirmation prompt.
            if (!File.Exists(txtFile.Text.Trim()))
            {
                MessageBox.Show(" 请选择备份文件！");
                return;
            }
            if (MessageBox.Show(" 恢复后当前的数据将被备份中的数据取代，确定要恢复吗？", "数据恢复", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Overwrite is true, so the current database file is replaced wholesale and
                // nothing is merged.
                File.Copy(txtFile.Text.Trim(), PubConstant.DataSource, true);
                MessageBox.Show(" 数据恢复成功！");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "备份文件";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(110, 16);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(180, 21);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(20, 46);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Location = new System.Drawing.Point(300, 14);
            this.btnBrowse.Size = new System.Drawing.Size(50, 23);
            this.btnBrowse.Text = "…";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(90, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = "恢复";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(190, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormDataRecover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 132);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataRecover";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据恢复";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
