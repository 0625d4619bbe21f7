using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 数据清除（占位窗体，待实现）
    /// </summary>
    public class FormDataClear : Form
    {
        public FormDataClear()
        {
            this.Name = "FormDataClear";
            this.Text = "数据清除";
        }
    }
}
