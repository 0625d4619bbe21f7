/*
 * Prepares two checked-out bills for today and tests the bill forms against them. The forms
 * covered are the bill list with its totals and search, the revise dialog, the list of sold lines
 * with a date range, and a bill's card-count records. Bill 1 is a walk-in haircut of 30. Bill 2
 * belongs to card V001 and has one count used at 0 and two counts added for 50, so today's totals
 * come to 80. Admin is logged in before the reset, and the revise remark names that user.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cyribex.ControlLibrary;
using Cyribex.Face.Business;
using Cyribex.Model;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// 单据管理, 查看单据 and a card's count records, on today's bills: one walk-in haircut, and a
    /// card holder's visit that uses a count and adds two.
    /// </summary>
    [Collection("Database")]
    public class BillTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test starts from a freshly reset
        /// database holding the same two bills.
        /// </summary>
        public BillTests()
        {
            TestDatabase.CopyBesideProgram(Path.Combine("Config", "DataGridViewStyle"));
            Assert.True(new BLL.UserManage().Verify("admin", ""));
            TestDatabase.Fresh();
            new BLL.Card().Add(new Model.Card { IGuid = "k1", ID = "K1", Name = "金卡", Type = "计次卡", Price = 300m, TechnicAgio = 1m, ProductAgio = 1m, Fund = 0m });
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c1", CustomerName = "王芳", CustomerBirthday = new DateTime(1990, 3, 10) });
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c2", CustomerName = "李强", CustomerBirthday = new DateTime(1985, 6, 1) });
            // The card and count rows are passed to ExecuteTran together: V001 for c1, V002 for
            // c2, and V001's 剪发 counts.
            new BLL.Query().ExecuteTran(new System.Collections.ArrayList
            {
                new BLL.Business().Customer_Card_Add(new Customer_Card { CardSN = "V001", CardGuid = "k1", CardName = "金卡", CardBalance = 0m, CustomerID = "c1", CardPassword = "", CardState = "已使用", BuyCardDate = DateTime.Today }),
                new BLL.Business().Customer_Card_Add(new Customer_Card { CardSN = "V002", CardGuid = "k1", CardName = "金卡", CardBalance = 0m, CustomerID = "c2", CardPassword = "", CardState = "未使用", BuyCardDate = DateTime.Today }),
                new BLL.Business().Customer_Card_Technic_Add(new Customer_Card_Technic { CardSN = "V001", CardName = "金卡", IGuid = "t1", TechnicID = "T1", TechnicName = "剪发", TechnicBuyNum = 10m, AveragePrice = 25m, TechnicSpareNum = 11m })
            });
            // Walk-in bill: no customer or card, with one 服务 line of 30.
            Bill(1, "", "", new Business_Technic { ID = "T1", IName = "剪发", INum = 1m, IPrice = 30m, IAgio = 1m, ITotal = 30m, IType = "服务" });
            Bill(2, "c1", "V001",
                new Business_Technic { ID = "T1", IName = "剪发", INum = 1m, IPrice = 25m, IAgio = 0m, ITotal = 0m, IType = "扣减次数" },
                new Business_Technic { ID = "T1", IName = "剪发", INum = 2m, IPrice = 25m, IAgio = 1m, ITotal = 50m, IType = "续加次数" });
        }

        /// <summary>
        /// The bill total is the sum of the line totals: 30 for bill 1 and 0 + 50 = 50 for bill 2.
        /// Lines get BusinessGuid B plus the bill number and Business_ListGuid L plus the bill
        /// number and line index, e.g. L20 and L21.
        /// </summary>
        private static void Bill(int billID, string customerID, string cardSN, params Business_Technic[] lines)
        {
            CheckInfo info = new CheckInfo();
            decimal total = lines.Sum(l => l.ITotal.Value);
            info.BusinessInfo = TestDatabase.Bill(billID, customerID, cardSN, total, total, 0m);
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i].BusinessGuid = "B" + billID;
                lines[i].Business_ListGuid = "L" + billID + i;
                lines[i].CardTechnicAutoID = 0;
                info.TechnicMx.Add(lines[i]);
            }
            new BLL.Business().Checkout(info);
        }

        private static TreeQueryControl List(Form form)
        {
            form.Show();
            return Modal.Field<TreeQueryControl>(form, "treeQueryControl1");
        }

        /// <summary>
        /// Selects the search field by SelectedValue, a column name such as CardSN or BusinessID,
        /// then runs Find.
        /// </summary>
        private static void Find(TreeQueryControl list, string field, string value)
        {
            list.cboField.ComboBox.SelectedValue = field;
            list.cboValue.Text = value;
            list.btnFind.PerformClick();
        }

        [Fact]
        public void BillListShowsTheDaysBillsWithTotalsFindsByCardAndOpensOne()
        {
            using (FormBusinessView view = new FormBusinessView())
            {
                TreeQueryControl list = List(view);
                // Both bills are from today, and their Totals sum to 30 + 50 = 80.
                Assert.Equal(2, list.grdDefault.Rows.Count);
                Assert.Equal(80m, Convert.ToDecimal(list.grdDefault.GetSumValue("Totals")));
                Find(list, "CardSN", "V001");
                Assert.Equal(1, list.grdDefault.Rows.Count);
                string shown = null;
                // btnView opens the bill of the current row; V001 is only on bill 2, so
                // lblBusinessID shows 2.
                Modal.Answer(Modal.Field<ToolStripButton>(view, "btnView").PerformClick, f => { shown = Modal.Field<Label>(f, "lblBusinessID").Text; f.Close(); });
                Assert.Equal("2", shown);
            }
        }

        [Fact]
        public void BillRevisedFromTheListShowsItsNewTotal()
        {
            using (FormBusinessView view = new FormBusinessView())
            {
                new BLL.Query().ExecuteTran(new System.Collections.ArrayList { "update Business set UserName='小李' where BusinessID=1" });
                TreeQueryControl list = List(view);
                Find(list, "BusinessID", "1");
                Modal.Answer(Modal.Field<ToolStripButton>(view, "btnRevise").PerformClick, revise =>
                {
                    DataGridView sale = Modal.Field<DataGridView>(revise, "dgvSale");
                    // The only line costs 30, and its quantity goes from 1 to 2 through the
                    // editing control, so the new total is 60.
                    sale.CurrentCell = sale.Rows[0].Cells["INum"];
                    sale.BeginEdit(true);
                    sale.EditingControl.Text = "2";
                    sale.EndEdit();
                    // Revise is private and is called through reflection. It first asks a
                    // question, answered Yes, and then opens a payment dialog confirmed with
                    // btnOK, handled in that order.
                    Modal.Answer(() => revise.GetType().GetMethod("Revise", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(revise, null),
                        box => Modal.Click(box, "Yes"),
                        pay => Modal.Get<Button>(pay, "btnOK").PerformClick());
                });
                // The list row shows the new total of 60 after the revision.
                Assert.Equal(60m, list.grdDefault.Rows[0].Cells["Totals"].Value);
                // The remark names the operator who revised the bill, not the one who took it.
                Assert.StartsWith("admin 于 ", TestDatabase.Select("Business", "BusinessID=1").Rows[0]["Remark"].ToString());
            }
        }

        [Fact]
        public void SoldLinesOfADateRangeOpenTheirBillAndAnEmptyRangeShowsNoRows()
        {
            using (FormBusinessMx mx = new FormBusinessMx())
            {
                TreeQueryControl list = List(mx);
                // Three sold lines: one on bill 1 and two on bill 2.
                Assert.Equal(3, list.grdDefault.Rows.Count);
                // Position 2 is the last line, and the bill it opens must match that row's
                // BusinessID.
                list.BindingSourceDefault.Position = 2;
                string shown = null;
                Modal.Answer(Modal.Field<ToolStripButton>(mx, "btnView").PerformClick, f => { shown = Modal.Field<Label>(f, "lblBusinessID").Text; f.Close(); });
                Assert.Equal(list.grdDefault.CurrentRow.Cells["BusinessID"].Value.ToString(), shown);
                // A custom range from two years ago to one year ago contains none of today's
                // lines.
                Modal.Field<ToolStripComboBox>(list, "cboDate").SelectedItem = "自定义";
                Modal.Field<DateTimePicker>(list, "cboStartDate").Value = DateTime.Today.AddYears(-2);
                Modal.Field<DateTimePicker>(list, "cboEndDate").Value = DateTime.Today.AddYears(-1);
                list.btnFind.PerformClick();
                Assert.Equal(0, list.grdDefault.Rows.Count);
            }
        }

        [Fact]
        public void CardCountRecordsListTheCardsAddedAndUsedCounts()
        {
            // Bill 2 has one 续加次数 line of 2 counts and one 扣减次数 line, so each record window lists
            // one row.
            using (FormBusinessShow bill = new FormBusinessShow(2))
            {
                bill.Show();
                int added = -1, used = -1;
                // Controls.Find with true searches the whole control tree, so the button is found
                // whichever container holds it.
                Modal.Answer(((Button)bill.Controls.Find("btnFillNumView", true)[0]).PerformClick,
                    f => { added = Modal.Get<DataGridView>(f, "dgvNum").Rows.Count; Assert.Equal(2m, Modal.Get<DataGridView>(f, "dgvNum").Rows[0].Cells["INum"].Value); f.Close(); });
                Modal.Answer(((Button)bill.Controls.Find("btnDeductNumView", true)[0]).PerformClick,
                    f => { used = Modal.Get<DataGridView>(f, "dgvNum").Rows.Count; f.Close(); });
                Assert.Equal(1, added);
                Assert.Equal(1, used);
            }
            // Filtering 扣减次数 records on V002, which is on no bill, gives an empty grid.
            using (Form none = new Face.QueryForm.FormDeductNumMx(new System.Collections.Generic.List<Common.SqlCondition> { new Common.SqlCondition(Common.SqlCompareOper.Equal, "CardSN", "V002", "AND") }, "扣减次数"))
            {
                none.Show();
                Assert.Equal(0, Modal.Get<DataGridView>(none, "dgvNum").Rows.Count);
            }
        }
    }
}
