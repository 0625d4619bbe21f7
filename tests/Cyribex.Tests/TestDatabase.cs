using System;
using System.Data;
using System.IO;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// Removes the database that the program's connection string names, so the stand-in makes a
    /// fresh one from Mr_Data.sql beside it on first open. Tests that use it run one at a time.
    /// </summary>
    public static class TestDatabase
    {
        public static string Fresh()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Mr_Data.mdb");
            File.Delete(file);
            return file;
        }

        /// <summary>
        /// Copies a folder the program reads beside itself (grid layouts, reports) to
        /// Application.StartupPath, which under the test runner is the test host's folder.
        /// </summary>
        public static void CopyBesideProgram(string folder)
        {
            string target = Path.Combine(System.Windows.Forms.Application.StartupPath, folder);
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder)))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
        }

        /// <summary>
        /// Today's paid-in-cash bill number billID at 10:00 by admin in 总店 (a walk-in when
        /// customerID is empty), for the checkout.
        /// </summary>
        public static Model.Business Bill(int billID, string customerID, string cardSN, decimal totals, decimal technicSale, decimal cardSale)
        {
            return new Model.Business
            {
                BusinessGuid = "B" + billID, BusinessID = billID, HandNum = "H" + billID, UserID = 1, UserName = "admin", BusinessDate = DateTime.Today, BusinessTime = "10:00:00",
                CustomerID = customerID, CustomerType = customerID == "" ? "散客" : "会员", CardSN = cardSN, Totals = totals, PayCash = totals, PayVisa = 0m, PayGift = 0m, KeepAccounts = 0m, PayCard = 0m,
                TechnicSale = technicSale, ProductSale = 0m, CardSale = cardSale, CardStore = 0m, State = true, SalonName = "总店", Remark = "", Promotion = "", StoreAmount = 0m, RemoveOdd = 0m
            };
        }

        /// <summary>All columns of the rows that match, read through the BLL's query.</summary>
        public static DataTable Select(string table, string where)
        {
            return new BLL.Query().SelectData("*", table, where, "");
        }
    }

    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }
}
