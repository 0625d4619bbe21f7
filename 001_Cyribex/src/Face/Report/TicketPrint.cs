using System;
using System.Data;
using Cyribex.Model;
using Microsoft.Reporting.WinForms;

namespace Cyribex.Face.Report
{
    /// <summary>
    /// 小票打印（占位，待实现）
    /// </summary>
    public class TicketPrint
    {
        /// <summary>
        /// 打印设置
        /// </summary>
        public PrintInfoSet printSet = new PrintInfoSet();

        public TicketPrint(DataSet ds)
        {
        }

        /// <summary>
        /// 打印小票
        /// </summary>
        public void PrintTicket(ReportParameter[] parameters)
        {
        }
    }
}
