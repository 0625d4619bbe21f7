using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品领用（占位窗体，待实现）
    /// </summary>
    public class FormProductDraw : Form
    {
        public FormProductDraw()
        {
            this.Name = "FormProductDraw";
            this.Text = "产品领用";
        }
    }
}
