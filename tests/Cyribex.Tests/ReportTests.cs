/*
 * Checks printing end to end on two bills made by Checkout in the constructor, one of 30.5 and one
 * of 120: saved print settings, a two-copy ticket, the staff sales preview and the report centre.
 * Pages are read back as PNG files from the Printer folder, which the constructor empties, and
 * InkedLines counts text lines on a page by scanning pixel rows. Modal answers each preview or
 * dialog while its modal loop runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cyribex.ControlLibrary;
using Cyribex.Face.Business;
using Cyribex.Face.QueryForm;
using Cyribex.Face.Report;
using Cyribex.Face.SysManage;
using Cyribex.Model;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// Print settings, the ticket, the report preview and the report centre, on today's two bills.
    /// The printer stand-in writes each page into the Printer folder beside the program.
    /// </summary>
    [Collection("Database")]
    public class ReportTests
    {
        /// <summary>
        /// Folder beside the program where each printed page lands as a PNG, along with
        /// cashbox.log.
        /// </summary>
        private static readonly string Printer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer");

        public ReportTests()
        {
            // Grid styles and report definitions are copied beside the program before the database
            // is reset and the two bills are written.
            TestDatabase.CopyBesideProgram(Path.Combine("Config", "DataGridViewStyle"));
            TestDatabase.CopyBesideProgram("Report");
            TestDatabase.Fresh();
            Bill(1, "剪发", 30.5m, "张三");
            Bill(2, "烫发", 120m, "李四");
            // Removing the folder means Pages() and cashbox.log hold only what the current test
            // prints.
            if (Directory.Exists(Printer))
            {
                Directory.Delete(Printer, true);
            }
        }

        /// <summary>A bill of one service done by one employee.</summary>
        private static void Bill(int billID, string service, decimal price, string employee)
        {
            CheckInfo info = new CheckInfo();
            // The service line and the deduct line share Business_ListGuid "L" + billID, which
            // ties the employee and the deduction of 5 to that service.
            info.BusinessInfo = TestDatabase.Bill(billID, "", "", price, price, 0m);
            info.TechnicMx.Add(new Business_Technic { BusinessGuid = "B" + billID, Business_ListGuid = "L" + billID, ID = "T" + billID, IName = service, INum = 1m, IPrice = price, IAgio = 1m, ITotal = price, IType = "服务", CardTechnicAutoID = 0 });
            info.DeductMx.Add(new Business_List_Deduct { Business_ListGuid = "L" + billID, DeductID = 0, WorkPost = "发型师", EmployeeID = "E" + billID, EmployeeName = employee, IsDesignate = true, DeductMoney = 5m });
            new BLL.Business().Checkout(info);
        }

        /// <summary>The printed pages, in the order printed.</summary>
        private static string[] Pages()
        {
            // Sorted by file name, which is taken as print order; an absent folder gives no pages
            // rather than an exception.
            return Directory.Exists(Printer) ? Directory.GetFiles(Printer, "*.png").OrderBy(f => f).ToArray() : new string[0];
        }

        /// <summary>The lines of text on a printed page: bands of rows holding ink.</summary>
        private static int InkedLines(string page)
        {
            int lines = 0;
            bool inLine = false;
            using (Bitmap image = new Bitmap(page))
            {
                for (int y = 0; y < image.Height; y++)
                {
                    // A row holds ink if any pixel in it is darker than half brightness.
                    bool ink = Enumerable.Range(0, image.Width).Any(x => image.GetPixel(x, y).GetBrightness() < 0.5f);
                    // A line is counted only where ink starts after a blank row: rows blank, ink,
                    // ink, blank, ink give 2.
                    lines += ink && !inLine ? 1 : 0;
                    inLine = ink;
                }
            }
            return lines;
        }

        [Fact]
        public void PrintSettingsAreKeptForTheNextStart()
        {
            Modal.Answer(() => new FormPrintSet().ShowDialog(), f =>
            {
                Modal.Type(f, "txtHeader", "欢迎光临");
                Modal.Type(f, "txtFooter", "谢谢惠顾");
                Modal.Get<NumericUpDown>(f, "numPrintNum").Value = 2;
                Modal.Get<CheckBox>(f, "chkCashbox").Checked = true;
                Modal.Click(f, "保存");
            });
            using (FormPrintSet again = new FormPrintSet())
            {
                Assert.Equal("欢迎光临", Modal.Get<TextBox>(again, "txtHeader").Text);
                Assert.Equal("谢谢惠顾", Modal.Get<TextBox>(again, "txtFooter").Text);
                Assert.Equal(2, Modal.Get<NumericUpDown>(again, "numPrintNum").Value);
                Assert.True(Modal.Get<CheckBox>(again, "chkCashbox").Checked);
            }
            // TicketPrint reads the same saved settings, so the copy count reaches printing too.
            Assert.Equal(2, new TicketPrint(null).printSet.PrintNum);
        }

        [Fact]
        public void TicketFromABillPrintsItsCopiesWithEveryLineAndOpensTheDrawer()
        {
            // Saved through TicketPrint directly: two copies, the 80mm layout and the cash drawer
            // on.
            TicketPrint.SavePrintSet(new PrintInfoSet { Header = "欢迎光临", Footer = "谢谢惠顾", PrintStyle = "80mm", PrintNum = 2, Cashbox = true });
            using (FormBusinessShow bill = new FormBusinessShow(1))
            {
                bill.Show();
                bill.PrintBusiness();
            }
            string[] pages = Pages();
            Assert.Equal(2, pages.Length);
            // The sixteen parameters (流水号 ... 卡支付, header and footer; the customer's are blank
            // here but keep their prompts), the service line and its employee.
            Assert.Equal(16 + 1 + 1, InkedLines(pages[0]));
            Assert.Equal(File.ReadAllBytes(pages[0]), File.ReadAllBytes(pages[1]));
            // One line in cashbox.log for two copies: the drawer opens once per ticket, not once
            // per copy.
            Assert.Single(File.ReadAllLines(Path.Combine(Printer, "cashbox.log")));
        }

        [Fact]
        public void StaffSalesPreviewShowsTheRowsAndPrintsThem()
        {
            using (FormEmployeeSaleMx sales = new FormEmployeeSaleMx())
            {
                sales.Show();
                string shown = null;
                Modal.Answer(Modal.Field<ToolStripButton>(sales, "btnPrintNote").PerformClick, f =>
                {
                    shown = Modal.Get<ReportViewer>(f, "reportViewer1").Text;
                    Modal.Click(f, " 打印 ");
                    f.Close();
                });
                Assert.Contains("张三", shown);
                // The price appears with two decimals, 30.5 shown as 30.50.
                Assert.Contains("30.50", shown);
                Assert.Contains("李四", shown);
                Assert.Single(Pages());
                // A search after a staff member's group was picked shows what it finds.
                TreeQueryControl staff = Modal.Field<TreeQueryControl>(sales, "DgvBusiness");
                staff.treeView1.SelectedNode = staff.treeView1.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "张三");
                staff.cboField.ComboBox.SelectedValue = "EmployeeName";
                staff.cboValue.Text = "李四";
                staff.btnFind.PerformClick();
                // Here the picked node and the searched name differ, and the one row of the other
                // employee is still found.
                Assert.Equal(1, staff.grdDefault.Rows.Count);
            }
        }

        [Fact]
        public void PreviewOfNoRowsIsEmptyAndAnUndeclaredDataSourceIsShownAsTheError()
        {
            // "1=0" gives DeductMx's columns with no rows.
            System.Data.DataTable none = new BLL.Query().SelectData("*", "DeductMx", "1=0", "");
            string empty = null;
            string refused = null;
            Modal.Answer(() => new FormReport(none.DefaultView) { ReportPath = "EmployeeSaleMxReport_80mm.rdlc", ReportDataSourceName = "Mr_DataDataSet_DeductMx" }.ShowDialog(),
                f => { empty = Modal.Get<ReportViewer>(f, "reportViewer1").Text; f.Close(); });
            Modal.Answer(() => new FormReport(none.DefaultView) { ReportPath = "EmployeeSaleMxReport_80mm.rdlc", ReportDataSourceName = "Mr_DataDataSet_Business" }.ShowDialog(),
                f => { refused = Modal.Get<ReportViewer>(f, "reportViewer1").Text; f.Close(); });
            Assert.Equal("", empty);
            // The same report file is used both times; only ReportDataSourceName differs, so the
            // error text can be traced to the data source name.
            Assert.Contains("Mr_DataDataSet_Business", refused);
        }

        [Fact]
        public void ReportCentreListsTodaysBillsWithTotalsAndPrintsThem()
        {
            using (FormReportManage centre = new FormReportManage())
            {
                centre.Show();
                TreeQueryControl bills = Modal.Field<TreeQueryControl>(centre, "DgvBusiness");
                Assert.Equal(2, bills.grdDefault.Rows.Count);
                // Totals sums to 150.5, from 30.5 plus 120.
                Assert.Equal(150.5m, Convert.ToDecimal(bills.grdDefault.GetSumValue("Totals")));
                string shown = null;
                Modal.Answer(() => Modal.Click(centre, " 打印 "), f => { shown = Modal.Get<ReportViewer>(f, "reportViewer1").Text; Modal.Click(f, " 打印 "); f.Close(); });
                // Two parts after splitting on '\n' means the preview text holds exactly one line
                // break.
                Assert.Equal(2, shown.Split('\n').Length);
                Assert.Single(Pages());
            }
        }
    }
}
