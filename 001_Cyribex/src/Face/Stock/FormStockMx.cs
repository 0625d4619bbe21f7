using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品出入库明细（占位窗体，待实现）
    /// </summary>
    public class FormStockMx : Form
    {
        public FormStockMx()
        {
            this.Name = "FormStockMx";
            this.Text = "产品出入库明细";
        }
    }
}
