using System;
using System.Data;
using System.Windows.Forms;

namespace Cyribex.Face.Report
{
    /// <summary>
    /// 报表预览（占位窗体，待实现）
    /// </summary>
    public class FormReport : Form
    {
        public FormReport(DataView dataView)
        {
            this.Name = "FormReport";
            this.Text = "报表预览";
        }

        /// <summary>
        /// 报表文件名
        /// </summary>
        public string ReportPath { get; set; }

        /// <summary>
        /// 报表数据源名称
        /// </summary>
        public string ReportDataSourceName { get; set; }
    }
}
