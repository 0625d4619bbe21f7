using System;
using System.Windows.Forms;
using Cyribex.MdiFormLibrary;

namespace Cyribex.Face.Report
{
    /// <summary>
    /// 报表中心（占位窗体，待实现）
    /// </summary>
    public class FormReportManage : BaseForm
    {
        public FormReportManage()
        {
            this.Name = "FormReportManage";
            this.Text = "报表中心";
        }
    }
}
