// Stand-in for the receipt printer behind System.Drawing.Printing.PrintDocument (a device; Mono here
// has no printer, and its PrintDocument.Print throws "No printers are installed"). Compiled into the
// program in place of System.Drawing's class. Print asks the PrintPage handlers for each page, as
// the real document does, and saves every page they draw as a PNG file in the Printer folder beside
// the program (numbered in the order printed).
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;

namespace System.Drawing.Printing
{
    internal class PrintDocument : Component
    {
        /// <summary>An 80 mm receipt page, 3.15 by 11.69 inches, at 100 dots to the inch.</summary>
        private static readonly Rectangle PageBounds = new Rectangle(0, 0, 315, 1169);

        public event PrintPageEventHandler PrintPage;

        public string DocumentName { get; set; }

        public static string Folder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer"); }
        }

        public void Print()
        {
            Directory.CreateDirectory(Folder);
            bool morePages = true;
            while (morePages)
            {
                using (Bitmap page = new Bitmap(PageBounds.Width, PageBounds.Height))
                using (Graphics g = Graphics.FromImage(page))
                {
                    page.SetResolution(100f, 100f);
                    g.Clear(Color.White);
                    PrintPageEventArgs e = new PrintPageEventArgs(g, PageBounds, PageBounds, null);
                    if (PrintPage != null)
                    {
                        PrintPage(this, e);
                    }
                    morePages = e.HasMorePages && !e.Cancel;
                    if (!e.Cancel)
                    {
                        page.Save(Path.Combine(Folder, (Directory.GetFiles(Folder, "*.png").Length + 1).ToString("D4") + ".png"), ImageFormat.Png);
                    }
                }
            }
        }
    }
}
