/*
 * Splits a bill's amount due across cash, credit card, gift voucher, credit and card payment, and
 * writes the split into the PayInfo passed in. The constructor shows the due sum and the card
 * balance, and prefills cash with the full amount due. Each amount box's TextChanged recomputes
 * the change shown. On OK the amounts are parsed and any card payment is checked, and payInfo is
 * written only after every check passes.
 */
using System;
using System.Windows.Forms;
using Cyribex.Model;

namespace Cyribex.Face.Business
{
    /// <summary>
    /// 结帐付款：显示应收金额，输入现金（实收）、信用卡、礼卷、赊账和卡支付，卡支付时核对卡片密码；
    /// 确定后把付款写入 PayInfo，取消则不写入
    /// </summary>
    public class FormBusinessSave : Form
    {
        /// <summary>
        /// Owned by the caller, which reads the payment fields after the dialog returns OK.
        /// </summary>
        private PayInfo payInfo;

        /// <param name="payInfo">本单的付款信息</param>
        /// <param name="text">确定按钮的文字（结帐或修改）</param>
        public FormBusinessSave(PayInfo payInfo, string text)
        {
            InitializeComponent();
            this.payInfo = payInfo;
            btnOK.Text = text;
            lblTotal.Text = string.Format("{0:N2}", payInfo.KeepAccountsSum);
            // An empty CardSN means the bill has no card, so the balance label stays blank.
            lblCardBalance.Text = payInfo.CardSN == "" ? "" : string.Format("{0:N2}", CardBalance);
            // Setting this fires txtPay_TextChanged now that payInfo is set, so the change starts
            // at 0.00.
            txtPayCash.Text = string.Format("{0:F2}", payInfo.KeepAccountsSum);
        }

        /// <summary>
        /// 卡上可用的余额：原有余额加本单存入的金额
        /// </summary>
        private decimal CardBalance
        {
            // Null parts count as 0, so SpareMoney 50 and CardStore 100 give 150.
            get { return (payInfo.SpareMoney ?? 0m) + (payInfo.CardStore ?? 0m); }
        }

        private static decimal Amount(TextBox box)
        {
            // A blank box counts as 0, while non-numeric text makes decimal.Parse throw a
            // FormatException that the callers catch.
            return box.Text.Trim() == "" ? 0m : decimal.Parse(box.Text.Trim());
        }

        /// <summary>
        /// 现金以外的付款
        /// </summary>
        private decimal Others
        {
            get { return Amount(txtPayVisa) + Amount(txtPayGift) + Amount(txtKeepAccounts) + Amount(txtPayCard); }
        }

        private void txtPay_TextChanged(object sender, EventArgs e)
        {
            decimal change;
            try
            {
                // Change is the cash minus what the other payments leave unpaid: a due of 100 with
                // credit card 30 and cash 80 gives 80 − 70 = 10.
                change = Amount(txtPayCash) - ((payInfo.KeepAccountsSum ?? 0m) - Others);
            }
            catch (FormatException)
            {
                change = 0m;
            }
            // Unparsable input and underpayment both show 0.00 rather than a negative amount.
            lblChange.Text = string.Format("{0:N2}", change > 0m ? change : 0m);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal cash, others;
            try
            {
                cash = Amount(txtPayCash);
                others = Others;
            }
            catch (FormatException)
            {
                MessageBox.Show(" 请输入正确的金额！");
                return;
            }
            decimal payCard = Amount(txtPayCard);
            if (payCard > 0m)
            {
                if (payInfo.CardSN == "")
                {
                    MessageBox.Show(" 本单没有卡片，不能用卡支付！");
                    return;
                }
                if (payCard > CardBalance)
                {
                    MessageBox.Show(" 卡上的余额不足！");
                    return;
                }
                // The typed password is turned into its GetHashCode string before the comparison,
                // so CardPassword must be stored in that same form.
                if (txtCardPassword.Text.GetHashCode().ToString() != payInfo.CardPassword)
                {
                    MessageBox.Show(" 卡片密码错误！");
                    return;
                }
            }
            // 现金只收应收金额减去其他付款的部分，多收的找零
            decimal due = (payInfo.KeepAccountsSum ?? 0m) - others;
            // A negative remainder means the non-cash payments alone exceed the amount due.
            if (due < 0m)
            {
                MessageBox.Show(" 付款金额超过应收金额！");
                return;
            }
            if (cash < due)
            {
                MessageBox.Show(" 付款金额不足！");
                return;
            }
            // Only the remainder is recorded as cash, so in the 100/30/80 example PayCash is 70
            // and the 10 of change is not stored.
            payInfo.PayCash = due;
            payInfo.PayVisa = Amount(txtPayVisa);
            payInfo.PayGift = Amount(txtPayGift);
            payInfo.KeepAccounts = Amount(txtKeepAccounts);
            payInfo.PayCard = payCard;
            // Setting DialogResult closes the modal dialog, and each earlier return leaves payInfo
            // unchanged.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCardBalance = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPayCash = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPayVisa = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPayGift = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtKeepAccounts = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPayCard = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCardPassword = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblChange = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 16);
            this.label1.Name = "label1";
            this.label1.Text = "应收金额";
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblTotal.ForeColor = System.Drawing.Color.Red;
            this.lblTotal.Location = new System.Drawing.Point(120, 10);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(150, 24);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 44);
            this.label2.Name = "label2";
            this.label2.Text = "卡片余额";
            // 
            // lblCardBalance
            // 
            this.lblCardBalance.Location = new System.Drawing.Point(120, 44);
            this.lblCardBalance.Name = "lblCardBalance";
            this.lblCardBalance.Size = new System.Drawing.Size(150, 16);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 74);
            this.label3.Name = "label3";
            this.label3.Text = "现金(实收)";
            // 
            // txtPayCash
            // 
            this.txtPayCash.Location = new System.Drawing.Point(120, 70);
            this.txtPayCash.Name = "txtPayCash";
            this.txtPayCash.Text = "0";
            this.txtPayCash.TextChanged += new System.EventHandler(this.txtPay_TextChanged);
            this.txtPayCash.Size = new System.Drawing.Size(120, 21);
            this.txtPayCash.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 104);
            this.label4.Name = "label4";
            this.label4.Text = "信用卡";
            // 
            // txtPayVisa
            // 
            this.txtPayVisa.Location = new System.Drawing.Point(120, 100);
            this.txtPayVisa.Name = "txtPayVisa";
            this.txtPayVisa.Text = "0";
            this.txtPayVisa.TextChanged += new System.EventHandler(this.txtPay_TextChanged);
            this.txtPayVisa.Size = new System.Drawing.Size(120, 21);
            this.txtPayVisa.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 134);
            this.label5.Name = "label5";
            this.label5.Text = "礼卷";
            // 
            // txtPayGift
            // 
            this.txtPayGift.Location = new System.Drawing.Point(120, 130);
            this.txtPayGift.Name = "txtPayGift";
            this.txtPayGift.Text = "0";
            this.txtPayGift.TextChanged += new System.EventHandler(this.txtPay_TextChanged);
            this.txtPayGift.Size = new System.Drawing.Size(120, 21);
            this.txtPayGift.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 164);
            this.label6.Name = "label6";
            this.label6.Text = "赊账";
            // 
            // txtKeepAccounts
            // 
            this.txtKeepAccounts.Location = new System.Drawing.Point(120, 160);
            this.txtKeepAccounts.Name = "txtKeepAccounts";
            this.txtKeepAccounts.Text = "0";
            this.txtKeepAccounts.TextChanged += new System.EventHandler(this.txtPay_TextChanged);
            this.txtKeepAccounts.Size = new System.Drawing.Size(120, 21);
            this.txtKeepAccounts.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 194);
            this.label7.Name = "label7";
            this.label7.Text = "卡支付";
            // 
            // txtPayCard
            // 
            this.txtPayCard.Location = new System.Drawing.Point(120, 190);
            this.txtPayCard.Name = "txtPayCard";
            this.txtPayCard.Text = "0";
            this.txtPayCard.TextChanged += new System.EventHandler(this.txtPay_TextChanged);
            this.txtPayCard.Size = new System.Drawing.Size(120, 21);
            this.txtPayCard.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 224);
            this.label8.Name = "label8";
            this.label8.Text = "卡片密码";
            // 
            // txtCardPassword
            // 
            this.txtCardPassword.Location = new System.Drawing.Point(120, 220);
            this.txtCardPassword.Name = "txtCardPassword";
            this.txtCardPassword.PasswordChar = '*';
            this.txtCardPassword.Size = new System.Drawing.Size(120, 21);
            this.txtCardPassword.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(30, 254);
            this.label9.Name = "label9";
            this.label9.Text = "找零";
            // 
            // lblChange
            // 
            this.lblChange.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblChange.Location = new System.Drawing.Point(120, 250);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(150, 20);
            this.lblChange.Text = "0.00";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(60, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(160, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormBusinessSave
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 330);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCardBalance);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPayCash);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPayVisa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPayGift);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtKeepAccounts);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPayCard);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtCardPassword);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblChange);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBusinessSave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "付款";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCardBalance;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPayCash;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPayVisa;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPayGift;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtKeepAccounts;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPayCard;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCardPassword;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
