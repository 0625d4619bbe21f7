using System;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 数据恢复（占位窗体，待实现）
    /// </summary>
    public class FormDataRecover : Form
    {
        public FormDataRecover()
        {
            this.Name = "FormDataRecover";
            this.Text = "数据恢复";
        }
    }
}
