using System;
using System.Windows.Forms;

namespace Cyribex.Face.Business
{
    /// <summary>
    /// 查看单据（占位窗体，待实现）
    /// </summary>
    public class FormBusinessMx : Form
    {
        public FormBusinessMx()
        {
            this.Name = "FormBusinessMx";
            this.Text = "查看单据";
        }
    }
}
