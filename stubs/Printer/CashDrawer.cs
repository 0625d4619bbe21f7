// Stand-in for the cash drawer on the receipt printer (a device): each opening is recorded as a line
// with its time in cashbox.log in the Printer folder beside the program.
using System;
using System.Drawing.Printing;
using System.IO;

namespace Cyribex.Device
{
    internal static class CashDrawer
    {
        public static void Open()
        {
            Directory.CreateDirectory(PrintDocument.Folder);
            File.AppendAllText(Path.Combine(PrintDocument.Folder, "cashbox.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " 打开钱箱" + Environment.NewLine);
        }
    }
}
