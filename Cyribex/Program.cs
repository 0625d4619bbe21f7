/*
 * Starts the WinForms application. FormLogin is shown modally, and FormMain runs as the main
 * window only when login returns OK; any other result ends the program.
 */
using System;
using System.Windows.Forms;
using Cyribex.Face;

namespace Cyribex
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：操作员登录成功后打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (FormLogin login = new FormLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new FormMain());
        }
    }
}
