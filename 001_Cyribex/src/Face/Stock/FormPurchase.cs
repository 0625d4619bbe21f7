using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品进货（占位窗体，待实现）
    /// </summary>
    public class FormPurchase : Form
    {
        public FormPurchase()
        {
            this.Name = "FormPurchase";
            this.Text = "产品进货";
        }
    }
}
