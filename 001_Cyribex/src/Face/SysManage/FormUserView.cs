using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 操作员管理（占位窗体，待实现）
    /// </summary>
    public class FormUserView : Form
    {
        public FormUserView()
        {
            this.Name = "FormUserView";
            this.Text = "操作员管理";
        }
    }
}
