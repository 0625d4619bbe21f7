/*
 * Changes a membership card's number after two checks against Customer_Card by CardSN: the old
 * number must exist and the new one must be non-empty and unused. Only then is
 * Business.ChangeCardSN called. The form stays open after success, so another change can be made.
 */
using System;
using System.Windows.Forms;
using Cyribex.Common;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 系统工具：更换会员卡号（原卡号的余额、卡内项目和单据转到新卡号），新卡号已被使用时不更换
    /// </summary>
    public class FormSystemTool : Form
    {
        public FormSystemTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks Query.Exists whether Customer_Card has a row whose CardSN equals the given number,
        /// using one equality condition.
        /// </summary>
        private static bool CardExists(string cardSN)
        {
            return new BLL.Query().Exists("Customer_Card", new SqlCondList { new SqlCondition(SqlCompareOper.Equal, "CardSN", cardSN, "AND") }.BuildCondition());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string oldCardSN = txtOldCardSN.Text.Trim();
            string newCardSN = txtNewCardSN.Text.Trim();
            // The empty check comes first, so an empty number never reaches the query.
            if (oldCardSN == "" || !CardExists(oldCardSN))
            {
                MessageBox.Show(" 原卡号不存在！");
                return;
            }
            if (newCardSN == "" || CardExists(newCardSN))
            {
                MessageBox.Show(" 新卡号为空或已经使用！");
                return;
            }
            // The new number is passed first and the old one second.
            new BLL.Business().ChangeCardSN(newCardSN, oldCardSN);
            MessageBox.Show(" 卡号更换成功！");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtOldCardSN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNewCardSN = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "原卡号";
            // 
            // txtOldCardSN
            // 
            this.txtOldCardSN.Location = new System.Drawing.Point(110, 16);
            this.txtOldCardSN.Name = "txtOldCardSN";
            this.txtOldCardSN.Size = new System.Drawing.Size(200, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Name = "label2";
            this.label2.Text = "新卡号";
            // 
            // txtNewCardSN
            // 
            this.txtNewCardSN.Location = new System.Drawing.Point(110, 46);
            this.txtNewCardSN.Name = "txtNewCardSN";
            this.txtNewCardSN.Size = new System.Drawing.Size(200, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(90, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = "更换卡号";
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
            // FormSystemTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 132);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOldCardSN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNewCardSN);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSystemTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统工具";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOldCardSN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNewCardSN;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
