using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Product
{
    /// <summary>
    /// 产品资料（占位窗体，待实现）
    /// </summary>
    public class FormProductView : Form
    {
        /// <summary>
        /// 资料改变后通知前台收银刷新
        /// </summary>
        public event EventHandler RefreshDataEvent;

        public FormProductView()
        {
            this.Name = "FormProductView";
            this.Text = "产品资料";
        }
    }
}
