using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Technic
{
    /// <summary>
    /// 服务项目（占位窗体，待实现）
    /// </summary>
    public class FormTechnicView : Form
    {
        /// <summary>
        /// 资料改变后通知前台收银刷新
        /// </summary>
        public event EventHandler RefreshDataEvent;

        public FormTechnicView()
        {
            this.Name = "FormTechnicView";
            this.Text = "服务项目";
        }
    }
}
