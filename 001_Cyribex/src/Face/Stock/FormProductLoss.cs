using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品损耗（占位窗体，待实现）
    /// </summary>
    public class FormProductLoss : Form
    {
        public FormProductLoss()
        {
            this.Name = "FormProductLoss";
            this.Text = "产品损耗";
        }
    }
}
