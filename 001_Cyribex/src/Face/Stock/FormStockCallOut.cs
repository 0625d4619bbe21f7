using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品调出（占位窗体，待实现）
    /// </summary>
    public class FormStockCallOut : Form
    {
        public FormStockCallOut()
        {
            this.Name = "FormStockCallOut";
            this.Text = "产品调出";
        }
    }
}
