using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 系统工具（占位窗体，待实现）
    /// </summary>
    public class FormSystemTool : Form
    {
        public FormSystemTool()
        {
            this.Name = "FormSystemTool";
            this.Text = "系统工具";
        }
    }
}
