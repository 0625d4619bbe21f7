using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品退货（占位窗体，待实现）
    /// </summary>
    public class FormProductRefund : Form
    {
        public FormProductRefund()
        {
            this.Name = "FormProductRefund";
            this.Text = "产品退货";
        }
    }
}
