using System;
using System.Windows.Forms;

namespace Cyribex.Face.Business
{
    /// <summary>
    /// 单据管理（占位窗体，待实现）
    /// </summary>
    public class FormBusinessView : Form
    {
        public FormBusinessView()
        {
            this.Name = "FormBusinessView";
            this.Text = "单据管理";
        }
    }
}
