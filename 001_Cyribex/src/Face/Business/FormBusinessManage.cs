using System;
using System.Windows.Forms;
using Cyribex.MdiFormLibrary;

namespace Cyribex.Face.Business
{
    /// <summary>
    /// 前台收银（占位窗体，待实现）
    /// </summary>
    public class FormBusinessManage : BaseForm
    {
        public FormBusinessManage()
        {
            this.Name = "FormBusinessManage";
            this.Text = "前台收银";
            this.AllowDuplicate = true;
        }

        public FormBusinessManage(Cyribex.Model.UserManage user)
            : this()
        {
        }
    }
}
