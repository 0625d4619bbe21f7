using System;
using System.Windows.Forms;

namespace Cyribex.Face.SMS
{
    /// <summary>
    /// 发送短信（占位窗体，待实现）
    /// </summary>
    public class FormSendSMS : Form
    {
        public FormSendSMS()
        {
            this.Name = "FormSendSMS";
            this.Text = "发送短信";
        }
    }
}
