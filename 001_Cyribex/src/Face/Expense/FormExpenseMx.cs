using System;
using System.Windows.Forms;

namespace Cyribex.Face.Expense
{
    /// <summary>
    /// 收支明细（占位窗体，待实现）
    /// </summary>
    public class FormExpenseMx : Form
    {
        public FormExpenseMx()
        {
            this.Name = "FormExpenseMx";
            this.Text = "收支明细";
        }
    }
}
