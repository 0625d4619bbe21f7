// Stand-in for Microsoft.Reporting.WinForms.ReportViewer, the Windows-only report viewer control:
// it shows its local report as the text lines LocalReport lays out, or the report's error in their
// place, as the real viewer shows a processing error in its page area.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly TextBox page = new TextBox();

        public ReportViewer()
        {
            page.Multiline = true;
            page.ReadOnly = true;
            page.ScrollBars = ScrollBars.Both;
            page.WordWrap = false;
            page.BackColor = Color.White;
            page.Font = new Font("宋体", 9f);
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>The text the viewer shows.</summary>
        public override string Text
        {
            get { return page.Text; }
        }

        public void RefreshReport()
        {
            try
            {
                page.Text = string.Join(Environment.NewLine, localReport.Layout());
            }
            catch (LocalProcessingException ex)
            {
                page.Text = ex.Message;
            }
        }
    }
}
