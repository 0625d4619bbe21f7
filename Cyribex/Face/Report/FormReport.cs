/*
 * Previews one local report over a data view supplied by the caller and can print it. The caller
 * sets ReportPath and ReportDataSourceName after construction and before the form loads, because
 * Load reads them to pick the report file and to name the data source. Printing sends one copy of
 * the rendered report and shows any report processing error in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Cyribex.Face.Report
{
    /// <summary>
    /// 报表预览：以 ReportPath 报表显示数据视图（报表数据源名称为 ReportDataSourceName），“打印”送往打印机
    /// </summary>
    public class FormReport : Form
    {
        private DataView dataView;

        /// <summary>
        /// The view is only stored here; it is bound to the report in Load.
        /// </summary>
        public FormReport(DataView dataView)
        {
            InitializeComponent();
            this.dataView = dataView;
        }

        /// <summary>
        /// 报表文件名
        /// </summary>
        public string ReportPath { get; set; }

        /// <summary>
        /// 报表数据源名称
        /// </summary>
        public string ReportDataSourceName { get; set; }

        /// <summary>
        /// 报表文件放在程序目录的 Report 文件夹中
        /// </summary>
        public static string ReportFile(string reportName)
        {
            // For example, BusinessListReport_80mm.rdlc resolves to that file in the Report folder
            // beside the executable.
            return Application.StartupPath + "\\Report\\" + reportName;
        }

        private void FormReport_Load(object sender, EventArgs e)
        {
            reportViewer1.LocalReport.ReportPath = ReportFile(ReportPath);
            // The name must match the data set name declared in the report file.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(ReportDataSourceName, dataView));
            reportViewer1.RefreshReport();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The copy count is fixed at 1 here, whatever the saved print settings say.
                TicketPrint.PrintReport(reportViewer1.LocalReport, 1);
            }
            catch (LocalProcessingException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = " 打印 ";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 25);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(640, 515);
            this.reportViewer1.TabIndex = 1;
            // 
            // FormReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 540);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "报表预览";
            this.Load += new System.EventHandler(this.FormReport_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    }
}
