using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 修改密码（占位窗体，待实现）
    /// </summary>
    public class FormChangeUserPassword : Form
    {
        public FormChangeUserPassword()
        {
            this.Name = "FormChangeUserPassword";
            this.Text = "修改密码";
        }
    }
}
