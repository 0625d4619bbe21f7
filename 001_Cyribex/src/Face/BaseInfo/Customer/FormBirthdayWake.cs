using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Customer
{
    /// <summary>
    /// 生日提醒（占位窗体，待实现）
    /// </summary>
    public class FormBirthdayWake : Form
    {
        public FormBirthdayWake()
        {
            this.Name = "FormBirthdayWake";
            this.Text = "生日提醒";
        }
    }
}
