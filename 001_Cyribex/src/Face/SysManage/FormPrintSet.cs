using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 打印设置（占位窗体，待实现）
    /// </summary>
    public class FormPrintSet : Form
    {
        public FormPrintSet()
        {
            this.Name = "FormPrintSet";
            this.Text = "打印设置";
        }
    }
}
