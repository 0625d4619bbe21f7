/*
 * Edits the receipt printing settings. The constructor loads them from TicketPrint into the
 * controls. The overridden Save copies the controls into a new PrintInfoSet, saves it through
 * TicketPrint and closes the form.
 */
using System;
using System.Windows.Forms;
using Cyribex.Face.Report;
using Cyribex.FormLibrary;
using Cyribex.Model;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 打印设置：小票的抬头、页脚、打印类型（纸宽）、打印份数和是否加钱箱，保存后小票打印即按此打印
    /// </summary>
    public class FormPrintSet : BaseEditForm
    {
        public FormPrintSet()
        {
            InitializeComponent();
            PrintInfoSet printSet = TicketPrint.LoadPrintSet();
            txtHeader.Text = printSet.Header;
            txtFooter.Text = printSet.Footer;
            // IndexOf returns -1 for a style not in the list, such as a stored "76mm", and
            // Math.Max turns that into index 0, "80mm".
            cboPrintStyle.SelectedIndex = Math.Max(0, cboPrintStyle.Items.IndexOf(printSet.PrintStyle));
            // Clamps the stored count into the control's 1 to 9 range, so 0 shows as 1 and 12 as
            // 9. This avoids the out-of-range exception when setting Value.
            numPrintNum.Value = Math.Max(numPrintNum.Minimum, Math.Min(numPrintNum.Maximum, printSet.PrintNum));
            chkCashbox.Checked = printSet.Cashbox;
        }

        protected override void Save()
        {
            PrintInfoSet printSet = new PrintInfoSet();
            printSet.Header = txtHeader.Text;
            printSet.Footer = txtFooter.Text;
            printSet.PrintStyle = cboPrintStyle.Text;
            // The cast cannot overflow because the control limits the value to 1 through 9.
            printSet.PrintNum = (short)numPrintNum.Value;
            printSet.Cashbox = chkCashbox.Checked;
            TicketPrint.SavePrintSet(printSet);
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.txtFooter = new System.Windows.Forms.TextBox();
            this.cboPrintStyle = new System.Windows.Forms.ComboBox();
            this.numPrintNum = new System.Windows.Forms.NumericUpDown();
            this.chkCashbox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintNum)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtHeader);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtFooter);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboPrintStyle);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numPrintNum);
            this.groupBox1.Controls.Add(this.chkCashbox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "小票打印";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 30);
            this.label1.Name = "label1";
            this.label1.Text = "抬头";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(90, 26);
            this.txtHeader.MaxLength = 100;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(300, 21);
            this.txtHeader.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 62);
            this.label2.Name = "label2";
            this.label2.Text = "页脚";
            // 
            // txtFooter
            // 
            this.txtFooter.Location = new System.Drawing.Point(90, 58);
            this.txtFooter.MaxLength = 100;
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.Size = new System.Drawing.Size(300, 21);
            this.txtFooter.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 94);
            this.label3.Name = "label3";
            this.label3.Text = "打印类型";
            // 
            // cboPrintStyle
            // 
            this.cboPrintStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintStyle.Items.AddRange(new object[] {
            "80mm",
            "58mm"});
            this.cboPrintStyle.Location = new System.Drawing.Point(90, 90);
            this.cboPrintStyle.Name = "cboPrintStyle";
            this.cboPrintStyle.Size = new System.Drawing.Size(100, 20);
            this.cboPrintStyle.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 126);
            this.label4.Name = "label4";
            this.label4.Text = "打印份数";
            // 
            // numPrintNum
            // 
            this.numPrintNum.Location = new System.Drawing.Point(90, 122);
            this.numPrintNum.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numPrintNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPrintNum.Name = "numPrintNum";
            this.numPrintNum.Size = new System.Drawing.Size(60, 21);
            this.numPrintNum.TabIndex = 3;
            this.numPrintNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkCashbox
            // 
            this.chkCashbox.AutoSize = true;
            this.chkCashbox.Location = new System.Drawing.Point(90, 156);
            this.chkCashbox.Name = "chkCashbox";
            this.chkCashbox.TabIndex = 4;
            this.chkCashbox.Text = "是否需要加钱箱";
            // 
            // FormPrintSet
            // 
            this.ClientSize = new System.Drawing.Size(420, 220);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormPrintSet";
            this.Text = "打印设置";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtHeader;
        private System.Windows.Forms.TextBox txtFooter;
        private System.Windows.Forms.ComboBox cboPrintStyle;
        private System.Windows.Forms.NumericUpDown numPrintNum;
        private System.Windows.Forms.CheckBox chkCashbox;
    }
}
