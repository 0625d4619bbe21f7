using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 数据备份（占位窗体，待实现）
    /// </summary>
    public class FormDataBackup : Form
    {
        public FormDataBackup()
        {
            this.Name = "FormDataBackup";
            this.Text = "数据备份";
        }
    }
}
