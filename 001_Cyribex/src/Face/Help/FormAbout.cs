using System;
using System.Windows.Forms;

namespace Cyribex.Face.Help
{
    /// <summary>
    /// 关于我们（占位窗体，待实现）
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout()
        {
            this.Name = "FormAbout";
            this.Text = "关于我们";
        }
    }
}
