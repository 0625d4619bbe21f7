/*
 * Drives the stock voucher forms the way a user would: it adds product lines, types quantities and
 * saves, then reads the resulting stock from the stock query form and the movement list. Before
 * each test, the constructor gives the test a fresh database, an admin login and two products, P1
 * and P2. Voucher is the shared path for every purchase, refund, draw, loss and transfer. Stock
 * reads one product's quantity back from the query grid, so each assertion checks the arithmetic
 * that the vouchers should have produced.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cyribex.ControlLibrary;
using Cyribex.Face.Stock;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// The stock vouchers as the 进销存管理 menu opens them, then the stock and the movements.
    /// </summary>
    [Collection("Database")]
    public class StockTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs again before each one and
        /// every test starts with just P1 and P2 in stock terms.
        /// </summary>
        public StockTests()
        {
            // The forms read their grid layouts from Application.StartupPath, so the
            // DataGridViewStyle files are copied there before any form opens.
            TestDatabase.CopyBesideProgram(Path.Combine("Config", "DataGridViewStyle"));
            TestDatabase.Fresh();
            // Logs in as admin with an empty password. The assertion stops the test at once if
            // that login is refused.
            Assert.True(new BLL.UserManage().Verify("admin", ""));
            new BLL.Product().Add(new Model.Product { IGuid = "p1", ID = "P1", Name = "洗发水", Price = 50m, Type = "洗护", Nodis = false });
            new BLL.Product().Add(new Model.Product { IGuid = "p2", ID = "P2", Name = "护发素", Price = 40m, Type = "洗护", Nodis = false });
        }

        /// <summary>Enters a voucher: each product with its quantity, then 保存; returns the message shown.</summary>
        private static string Voucher(FormStockBill form, string inOrTo, params object[] lines)
        {
            form.Show();
            DataGridView grid = Modal.Get<DataGridView>(form, "dgvMx");
            // The lines come in pairs of product ID and quantity text. For example,
            // "P1","10","P2","5" gives row 0 = P1 with 10 and row 1 = P2 with 5, and i / 2 is the
            // grid row of each pair.
            for (int i = 0; i < lines.Length; i += 2)
            {
                Modal.Pick(form, "btnAdd", (string)lines[i]);
                Modal.Edit(grid, i / 2, "colINum", (string)lines[i + 1]);
            }
            // txtInOrTo holds the other salon for the transfer vouchers. The other vouchers pass
            // an empty string.
            Modal.Type(form, "txtInOrTo", inOrTo);
            // Modal.Message runs the save click and returns the text of the message it raised. The
            // callers check that text for success or refusal.
            string message = Modal.Message(Modal.Field<ToolStripButton>(form, "btnSave").PerformClick);
            form.Close();
            return message;
        }

        private static decimal Stock(string productID)
        {
            using (FormStockQuery query = new FormStockQuery())
            {
                query.Show();
                TreeQueryControl list = Modal.Field<TreeQueryControl>(query, "treeQueryControl1");
                // Single throws if the grid has no row for the product or more than one, so a
                // missing or duplicated stock line fails the test rather than returning a wrong
                // figure.
                return (decimal)list.grdDefault.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ProductID"].Value == productID).Cells["ProductNum"].Value;
            }
        }

        [Fact]
        public void PurchaseAddsToTheStock()
        {
            Assert.Contains("成功", Voucher(new FormPurchase(), "", "P1", "10", "P2", "5"));
            Assert.Equal(10m, Stock("P1"));
            Assert.Equal(5m, Stock("P2"));
            // A purchase is logged in Stock_List with the type 产品进货.
            Assert.Equal("产品进货", TestDatabase.Select("Stock_List", "").Rows[0]["Type"]);
        }

        [Fact]
        public void RefundDrawAndLossTakeFromTheStock()
        {
            Voucher(new FormPurchase(), "", "P1", "10");
            Voucher(new FormProductRefund(), "", "P1", "2");
            Voucher(new FormProductDraw(), "", "P1", "1");
            Voucher(new FormProductLoss(), "", "P1", "1");
            // Refund, draw and loss each subtract from stock: 10 - 2 - 1 - 1 = 6.
            Assert.Equal(6m, Stock("P1"));
        }

        [Fact]
        public void TransfersRecordTheOtherSalonAndMoveTheStock()
        {
            Voucher(new FormPurchase(), "", "P1", "10");
            Voucher(new FormStockCallOut(), "分店", "P1", "1");
            Voucher(new FormStockCallIn(), "分店", "P1", "3");
            // Call-out subtracts and call-in adds: 10 - 1 + 3 = 12.
            Assert.Equal(12m, Stock("P1"));
            DataTable transfers = TestDatabase.Select("Stock_List", "InOrTo='分店'");
            // The types are sorted before comparing, so the assertion does not depend on the order
            // in which the rows come back.
            Assert.Equal(new[] { "产品调入", "产品调出" }, transfers.Rows.Cast<DataRow>().Select(r => (string)r["Type"]).OrderBy(t => t).ToArray());
            // The purchase keeps an empty InOrTo. Only transfers record the other salon.
            Assert.Equal("", TestDatabase.Select("Stock_List", "Type='产品进货'").Rows[0]["InOrTo"]);
        }

        [Fact]
        public void MovementDetailShowsEachVoucherWithItsLines()
        {
            Voucher(new FormPurchase(), "", "P1", "10", "P2", "5");
            Voucher(new FormProductDraw(), "", "P2", "1");
            using (FormStockMx mx = new FormStockMx())
            {
                mx.Show();
                TreeQueryControl list = Modal.Field<TreeQueryControl>(mx, "treeQueryControl1");
                // The grid has one row per voucher line: two from the purchase and one from the
                // draw.
                Assert.Equal(3, list.grdDefault.Rows.Count);
                // The draw's quantity adds to the sum as a positive 1, so 10 + 5 + 1 = 16.
                Assert.Equal(16m, Convert.ToDecimal(list.grdDefault.GetSumValue("INum")));
                Assert.Equal(2, list.grdDefault.Rows.Cast<DataGridViewRow>().Count(r => (string)r.Cells["Type"].Value == "产品进货"));
            }
        }

        [Fact]
        public void EmptyVoucherAndQuantityThatIsNotANumberAreRefused()
        {
            // A voucher with no lines and one whose quantity is "ten" each get a refusal message.
            Assert.Contains("请添加产品", Voucher(new FormPurchase(), ""));
            Assert.Contains("不是数字", Voucher(new FormPurchase(), "", "P1", "ten"));
            // Neither refused voucher wrote a movement row.
            Assert.Equal(0, TestDatabase.Select("Stock_List", "").Rows.Count);
        }
    }
}
