using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Employee
{
    /// <summary>
    /// 员工资料（占位窗体，待实现）
    /// </summary>
    public class FormEmployeeView : Form
    {
        /// <summary>
        /// 资料改变后通知前台收银刷新
        /// </summary>
        public event EventHandler RefreshDataEvent;

        public FormEmployeeView()
        {
            this.Name = "FormEmployeeView";
            this.Text = "员工资料";
        }
    }
}
