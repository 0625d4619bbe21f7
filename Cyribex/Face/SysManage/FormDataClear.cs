/*
 * Clears data at a chosen scope after a confirmation prompt, passing a level number to
 * SysInfo.ClearData.
 */
using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 数据清除：确认后按选定的范围清除数据（业务明细；顾客和卡片；全部数据）
    /// </summary>
    public class FormDataClear : Form
    {
        public FormDataClear()
        {
            InitializeComponent();
        }

        /// <summary>
        /// rdoMx starts checked and the three radio buttons share one container, so exactly one is
        /// checked. rdoAll is the fall-through case for level 2.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 0 业务明细，1 顾客和卡片，2 全部数据
            int level = rdoMx.Checked ? 0 : rdoCustomer.Checked ? 1 : 2;
            // Any button other than OK cancels with nothing cleared, and after clearing the form
            // stays open.
            if (MessageBox.Show(" 清除的数据不能恢复，确定要清除吗？", "数据清除", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                new BLL.SysInfo().ClearData(level);
                MessageBox.Show(" 数据清除完成！");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.rdoMx = new System.Windows.Forms.RadioButton();
            this.rdoCustomer = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdoMx
            // 
            this.rdoMx.Location = new System.Drawing.Point(20, 16);
            this.rdoMx.Name = "rdoMx";
            this.rdoMx.AutoSize = true;
            this.rdoMx.Checked = true;
            this.rdoMx.Text = "清除营业、库存、收支和考勤记录";
            // 
            // rdoCustomer
            // 
            this.rdoCustomer.Location = new System.Drawing.Point(20, 46);
            this.rdoCustomer.Name = "rdoCustomer";
            this.rdoCustomer.AutoSize = true;
            this.rdoCustomer.Text = "清除顾客及其卡片";
            // 
            // rdoAll
            // 
            this.rdoAll.Location = new System.Drawing.Point(20, 76);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.AutoSize = true;
            this.rdoAll.Text = "清除全部数据";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(90, 116);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = "清除";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(190, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormDataClear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 162);
            this.Controls.Add(this.rdoMx);
            this.Controls.Add(this.rdoCustomer);
            this.Controls.Add(this.rdoAll);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataClear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据清除";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rdoMx;
        private System.Windows.Forms.RadioButton rdoCustomer;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
