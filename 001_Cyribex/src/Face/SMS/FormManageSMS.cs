using System;
using System.Windows.Forms;

namespace Cyribex.Face.SMS
{
    /// <summary>
    /// 短信设置（占位窗体，待实现）
    /// </summary>
    public class FormManageSMS : Form
    {
        public FormManageSMS()
        {
            this.Name = "FormManageSMS";
            this.Text = "短信设置";
        }
    }
}
