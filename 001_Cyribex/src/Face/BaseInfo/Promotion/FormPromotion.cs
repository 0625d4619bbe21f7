using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Promotion
{
    /// <summary>
    /// 优惠活动（占位窗体，待实现）
    /// </summary>
    public class FormPromotion : Form
    {
        public FormPromotion()
        {
            this.Name = "FormPromotion";
            this.Text = "优惠活动";
        }
    }
}
