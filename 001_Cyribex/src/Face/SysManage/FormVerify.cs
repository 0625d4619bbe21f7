using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 身份验证（占位窗体，待实现）
    /// </summary>
    public class FormVerify : Form
    {
        public FormVerify()
        {
            this.Name = "FormVerify";
            this.Text = "身份验证";
        }
    }
}
