using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品调入（占位窗体，待实现）
    /// </summary>
    public class FormStockCallIn : Form
    {
        public FormStockCallIn()
        {
            this.Name = "FormStockCallIn";
            this.Text = "产品调入";
        }
    }
}
