using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Deduct
{
    /// <summary>
    /// 提成设置（占位窗体，待实现）
    /// </summary>
    public class FormDeductView : Form
    {
        /// <summary>
        /// 资料改变后通知前台收银刷新
        /// </summary>
        public event EventHandler RefreshDataEvent;

        public FormDeductView()
        {
            this.Name = "FormDeductView";
            this.Text = "提成设置";
        }
    }
}
