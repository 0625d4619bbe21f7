using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 库存管理（占位窗体，待实现）
    /// </summary>
    public class FormStockQuery : Form
    {
        public FormStockQuery()
        {
            this.Name = "FormStockQuery";
            this.Text = "库存管理";
        }
    }
}
