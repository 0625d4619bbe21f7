using System;
using System.Windows.Forms;

namespace Cyribex.Face.Expense
{
    /// <summary>
    /// 收支管理（占位窗体，待实现）
    /// </summary>
    public class FormExpenseInfo : Form
    {
        public FormExpenseInfo()
        {
            this.Name = "FormExpenseInfo";
            this.Text = "收支管理";
        }
    }
}
