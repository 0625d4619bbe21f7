using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 库存管理（占位窗体，待实现）
    /// </summary>
    public class FormStockManage : Form
    {
        public FormStockManage()
        {
            this.Name = "FormStockManage";
            this.Text = "库存管理";
        }
    }
}
