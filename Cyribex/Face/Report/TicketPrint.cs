/*
 * Prints sales tickets from a data set and stores the print settings that drive them. The
 * constructor keeps the data set and loads the saved settings. PrintTicket picks the ticket report
 * by paper style, binds the two tables and the caller's parameters, and passes the report to
 * PrintReport with the configured copy count. It opens the cash drawer afterwards when the
 * settings ask for it. PrintReport renders every page once to PNG images in memory, then prints
 * them for each copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Cyribex.Device;
using Cyribex.Model;
using Microsoft.Reporting.WinForms;

namespace Cyribex.Face.Report
{
    /// <summary>
    /// 小票打印：以打印设置选定的小票报表打印单据（项目行 Business_List、做单人员 Business_List_Deduct 和报表参数），
    /// 按打印份数打印，需要钱箱时打印后打开钱箱
    /// </summary>
    public class TicketPrint
    {
        /// <summary>
        /// 打印设置
        /// </summary>
        public PrintInfoSet printSet;

        /// <summary>
        /// PrintTicket reads the tables Business_List and Business_List_Deduct from this set by
        /// name.
        /// </summary>
        private DataSet ds;

        public TicketPrint(DataSet ds)
        {
            this.ds = ds;
            // Settings are read from disk on each construction, so a save made earlier is used by
            // the next ticket.
            printSet = LoadPrintSet();
        }

        #region 打印设置
        /// <summary>
        /// 打印设置保存在程序目录的 Config 文件夹中
        /// </summary>
        private static string PrintSetFile
        {
            get { return Application.StartupPath + "\\Config\\PrintSet.dat"; }
        }

        /// <summary>
        /// 读取打印设置；还没有保存过时为默认设置
        /// </summary>
        public static PrintInfoSet LoadPrintSet()
        {
            // A missing file means the settings were never saved, so a default instance is
            // returned instead of failing.
            if (!File.Exists(PrintSetFile))
            {
                return new PrintInfoSet();
            }
            using (FileStream stream = File.OpenRead(PrintSetFile))
            {
                return (PrintInfoSet)new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>
        /// 保存打印设置
        /// </summary>
        public static void SavePrintSet(PrintInfoSet printSet)
        {
            // Creates the Config folder when it is missing, since File.Create needs the folder to
            // exist; an existing settings file is overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(PrintSetFile));
            using (FileStream stream = File.Create(PrintSetFile))
            {
                new BinaryFormatter().Serialize(stream, printSet);
            }
        }
        #endregion

        /// <summary>
        /// 打印小票
        /// </summary>
        public void PrintTicket(ReportParameter[] parameters)
        {
            // For example, an empty PrintStyle gives TicketReport_80mm.rdlc, and a PrintStyle of
            // 58mm gives TicketReport_58mm.rdlc.
            LocalReport report = new LocalReport();
            // 打印类型即小票纸宽，未设置时为 80mm
            report.ReportPath = FormReport.ReportFile("TicketReport_" + (printSet.PrintStyle == "" ? "80mm" : printSet.PrintStyle) + ".rdlc");
            report.DataSources.Add(new ReportDataSource("Business_List", ds.Tables["Business_List"]));
            report.DataSources.Add(new ReportDataSource("Business_List_Deduct", ds.Tables["Business_List_Deduct"]));
            // Every parameter name passed here must be one that the ticket report declares.
            report.SetParameters(parameters);
            PrintReport(report, printSet.PrintNum);
            // The drawer opens only after PrintReport has returned.
            if (printSet.Cashbox)
            {
                CashDrawer.Open();
            }
        }

        /// <summary>
        /// 报表先生成页面图像，再按份数逐页送往打印机
        /// </summary>
        public static void PrintReport(LocalReport report, int copies)
        {
            // Holds one stream per rendered page, in page order; the render callback adds a new
            // memory stream each time the renderer asks for one.
            List<Stream> pages = new List<Stream>();
            Warning[] warnings;
            // Rendering happens once, outside the copy loop, so every copy reuses the same page
            // images.
            report.Render("Image", "<DeviceInfo><OutputFormat>PNG</OutputFormat></DeviceInfo>",
                delegate(string name, string extension, Encoding encoding, string mimeType, bool willSeek)
                {
                    Stream stream = new MemoryStream();
                    pages.Add(stream);
                    return stream;
                }, out warnings);
            // Each copy is a separate PrintDocument with its own page counter; a copies value of 0
            // or less prints nothing.
            for (int copy = 0; copy < copies; copy++)
            {
                int pageIndex = 0;
                PrintDocument document = new PrintDocument();
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    // The stream is rewound before each read because it was left at its end by the
                    // render, and the same stream is decoded again for every copy.
                    pages[pageIndex].Position = 0;
                    using (Image page = Image.FromStream(pages[pageIndex]))
                    {
                        e.Graphics.DrawImage(page, 0, 0);
                    }
                    pageIndex++;
                    // This requests further pages until the last one has printed. With 2 pages,
                    // the first call sets it to true and the second to false.
                    e.HasMorePages = pageIndex < pages.Count;
                };
                document.Print();
            }
        }
    }
}
