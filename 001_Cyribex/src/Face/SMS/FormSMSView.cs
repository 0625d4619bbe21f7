using System;
using System.Windows.Forms;

namespace Cyribex.Face.SMS
{
    /// <summary>
    /// 短信模板（占位窗体，待实现）
    /// </summary>
    public class FormSMSView : Form
    {
        public FormSMSView()
        {
            this.Name = "FormSMSView";
            this.Text = "短信模板";
        }
    }
}
