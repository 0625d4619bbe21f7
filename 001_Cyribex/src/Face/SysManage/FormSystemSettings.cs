using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 系统设置（占位窗体，待实现）
    /// </summary>
    public class FormSystemSettings : Form
    {
        public FormSystemSettings()
        {
            this.Name = "FormSystemSettings";
            this.Text = "系统设置";
        }
    }
}
