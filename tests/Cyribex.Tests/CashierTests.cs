/*
 * Drives the salon cashier form end to end and checks what checkout writes: bills, sale lines,
 * stock, cards and counts, staff commission rows and the printed ticket. The constructor seeds a
 * fresh database with two services, one product with ten in stock, a stored-value card type with
 * ten haircuts, two employees and two commission rules, then logs in as admin. xUnit builds a new
 * instance for each test, so every test starts from that state. Tests pick lines with Modal
 * helpers, put staff on lines with Staff, then check out with Pay, whose handler fills in the
 * payment dialog. SellCard and Visit chain a card sale and a later visit by the same customer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cyribex.Face.Business;
using Cyribex.Face.Report;
using Cyribex.Model;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// The cashier as FormMain opens it: lines picked from the lists, staff on the lines, the
    /// checkout through the payment dialog; then the database and the printed ticket.
    /// </summary>
    [Collection("Database")]
    public class CashierTests
    {
        /// <summary>
        /// Folder the ticket images are found in; the constructor deletes it, so the single-file
        /// check in the cash test counts only that test's ticket.
        /// </summary>
        private static readonly string Printer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer");

        public CashierTests()
        {
            TestDatabase.CopyBesideProgram("Report");
            // The database is recreated before the seed rows below, which go into it.
            TestDatabase.Fresh();
            // Logs in as admin with an empty password; the assert stops the test at once if that
            // login fails.
            Assert.True(new BLL.UserManage().Verify("admin", ""));
            // Saves a default print setting, so settings left by an earlier test do not carry
            // over.
            TicketPrint.SavePrintSet(new PrintInfoSet());
            // The whole folder goes, not just its files; the cash test reads it again after
            // checkout with Directory.GetFiles.
            if (Directory.Exists(Printer))
            {
                Directory.Delete(Printer, true);
            }
            new BLL.Technic().Add(new Model.Technic { IGuid = "t1", ID = "T1", Name = "剪发", Price = 30m, Type = "美发", Nodis = false });
            new BLL.Technic().Add(new Model.Technic { IGuid = "t2", ID = "T2", Name = "烫发", Price = 200m, Type = "美发", Nodis = false });
            new BLL.Product().Add(new Model.Product { IGuid = "p1", ID = "P1", Name = "洗发水", Price = 50m, Type = "洗护", Nodis = false });
            // Receives ten 洗发水 at 40 each into 总店, so stock starts at 10; the cash bill leaves 9
            // and the revised bill leaves 7.
            new BLL.Stock().Save(new Stock_List { SalonName = "总店", BusinessDate = DateTime.Today.ToShortDateString(), Type = "产品进货", Total = 400m, UserName = "admin", BusinessGuid = "S1" },
                new List<Stock_List_Mx> { new Stock_List_Mx { ProductID = "P1", ProductName = "洗发水", INum = 10m, IPrice = 40m, ITotal = 400m, BusinessGuid = "S1" } }, true, "总店");
            // 金卡 sells for 500 and puts 600 on the card, with services at 80 % and products at 90
            // % of their price.
            new BLL.Card().Add(new Model.Card { IGuid = "k1", ID = "K1", Name = "金卡", Type = "储值卡", Price = 500m, TechnicAgio = 0.8m, ProductAgio = 0.9m, Fund = 600m });
            // Each 金卡 comes with ten haircuts; these become the card's counts, 10 after the sale
            // and 9 after the visit that uses one.
            new BLL.Card_Technic().Add(new Model.Card_Technic { AutoGuid = "kt1", CardGuid = "k1", TechnicGuid = "t1", TechnicID = "T1", TechnicName = "剪发", TechnicNum = 10m, AveragePrice = 25m });
            new BLL.Employee().Add(new Model.Employee { AutoGuid = "e1", EmployeeID = "E1", EmployeeName = "张三", EmployeeType = "发型师", EmployeeBirthday = new DateTime(1990, 1, 1) });
            new BLL.Employee().Add(new Model.Employee { AutoGuid = "e2", EmployeeID = "E2", EmployeeName = "李四", EmployeeType = "助理", EmployeeBirthday = new DateTime(1995, 1, 1) });
            // Commission rules are keyed by the item's guid, t2 and p1; 剪发 (t1) has no rule, so
            // its staff row earns 0.
            new BLL.Deduct().Add(new Model.Deduct { IGuid = "t2", IName = "烫发", WorkPost = "发型师", DeductMode = "按比例", Designate = 0.2m, Rotate = 0.1m, Cost = 20m, IDefault = 0m, SetInfo = "" });
            new BLL.Deduct().Add(new Model.Deduct { IGuid = "p1", IName = "洗发水", WorkPost = "助理", DeductMode = "按金额", Designate = 5m, Rotate = 3m, Cost = 0m, IDefault = 0m, SetInfo = "" });
        }

        /// <summary>
        /// The form is shown, not only built, so its Load handler runs before any line is picked.
        /// </summary>
        private static FormBusinessManage Cashier()
        {
            FormBusinessManage cashier = new FormBusinessManage(new Model.UserManage());
            cashier.Show();
            return cashier;
        }

        private static void Press(Form form, string button)
        {
            // Finds the named private toolbar button and clicks it; callers wrap a click that
            // opens a dialog in Modal.Answer, as Pay does.
            Modal.Field<ToolStripButton>(form, button).PerformClick();
        }

        /// <summary>Makes a line of the bill current and puts an employee on it.</summary>
        private static void Staff(FormBusinessManage cashier, int line, string employeeID)
        {
            // Moving the bill's binding position makes that line current, and btnAddWork staffs
            // the current line; indexes follow pick order, so 2 is the third line picked.
            Modal.Field<BindingSource>(cashier, "bindingSourceSale").Position = line;
            Modal.Pick(cashier, "btnAddWork", employeeID);
        }

        /// <summary>Checks out, answering the payment dialog.</summary>
        private static void Pay(Form cashier, Action<Form> payment)
        {
            // btnSaveBusiness opens the payment dialog; the handler fills it and presses OK, which
            // saves the bill.
            Modal.Answer(() => Press(cashier, "btnSaveBusiness"), payment);
        }

        private static object Value(string column, string table, string where)
        {
            // Reads one column from the first matching row; with no match Rows[0] throws, so a
            // missing row fails the test.
            return TestDatabase.Select(table, where).Rows[0][column];
        }

        [Fact]
        public void WalkInBillWithServicesProductAndStaffIsPaidInCash()
        {
            using (FormBusinessManage cashier = Cashier())
            {
                // Lines in pick order: 0 剪发 at 30, 1 烫发 at 200, 2 洗发水 at 50; the Staff calls below
                // use these indexes.
                Modal.Pick(cashier, "btnAddTechnic", "T1");
                Modal.Pick(cashier, "btnAddTechnic", "T2");
                Modal.Pick(cashier, "btnAddProduct", "P1");
                Staff(cashier, 0, "E1");
                Staff(cashier, 1, "E1");
                Staff(cashier, 2, "E2");
                string change = null;
                // 300 cash against 30 + 200 + 50 = 280 shows 20.00 change; the label is read
                // inside the handler, while the dialog is still open.
                Pay(cashier, f =>
                {
                    Modal.Type(f, "txtPayCash", "300");
                    change = Modal.Get<Label>(f, "lblChange").Text;
                    Modal.Get<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal("20.00", change);
            }
            DataRow bill = TestDatabase.Select("Business", "").Rows[0];
            Assert.Equal(280m, bill["Totals"]);
            Assert.Equal(280m, bill["PayCash"]);
            // Services 30 + 200 and the product 50 are split out; no customer was looked up, so
            // the customer id is empty.
            Assert.Equal(230m, bill["TechnicSale"]);
            Assert.Equal(50m, bill["ProductSale"]);
            Assert.Equal("", bill["CustomerID"]);
            // One row per service line; the product line is not counted here.
            Assert.Equal(2, TestDatabase.Select("Business_Technic", "").Rows.Count);
            // 10 received minus the 1 sold.
            Assert.Equal(9m, Value("ProductNum", "Stock", "ProductID='P1'"));
            DataTable staff = new BLL.Query().SelectData("*", "DeductMx", "", "IName");
            // One commission row per staffed line, including the 剪发 line that has no rule.
            Assert.Equal(3, staff.Rows.Count);
            // 烫发 by a 发型师 not asked for: (200 - 20) x 0.1; 洗发水 by a 助理: 3 a unit; 剪发 has no rule.
            Assert.Equal(new[] { 0m, 18m, 3m }, staff.Rows.Cast<DataRow>().OrderBy(r => r["IName"].ToString() == "剪发" ? 0 : r["IName"].ToString() == "烫发" ? 1 : 2).Select(r => (decimal)r["DeductMoney"]).ToArray());
            // One ticket image for the one checkout.
            Assert.Single(Directory.GetFiles(Printer, "*.png"));
        }
        /// <summary>
        /// A new customer, 王芳, buys a 金卡 V001 (password 1234, fund 600, ten haircuts) and tops it up
        /// by 100 on a bill with a haircut at the card's 80 %, paying the haircut by card.
        /// </summary>
        private static void SellCard()
        {
            // Lines: 0 the 金卡 at 500, 1 the top-up added by btnFillCard, 2 the haircut; the name,
            // card number and password go into the toolbar boxes before the card is picked.
            using (FormBusinessManage cashier = Cashier())
            {
                Modal.Field<ToolStripTextBox>(cashier, "txtFind").Text = "王芳";
                Modal.Field<ToolStripTextBox>(cashier, "txtNewCardSN").Text = "V001";
                Modal.Field<ToolStripTextBox>(cashier, "txtNewCardPassword").Text = "1234";
                Modal.Pick(cashier, "btnAddCard", "K1");
                Press(cashier, "btnFillCard");
                // The top-up line's price is set to 100 in the grid, raising both the bill and the
                // card balance by 100.
                Modal.Edit(Modal.Field<DataGridView>(cashier, "dgvSale"), 1, "IPrice", "100");
                // 剪发 at the card's 80 % costs 30 × 0.8 = 24, the amount paid by card below.
                Modal.Pick(cashier, "btnAddTechnic", "T1");
                Staff(cashier, 2, "E1");
                Pay(cashier, f =>
                {
                    // Bill 500 + 100 + 24 = 624: 24 from the new card with its password, 600 in
                    // cash.
                    Modal.Type(f, "txtPayCard", "24");
                    Modal.Type(f, "txtCardPassword", "1234");
                    Modal.Type(f, "txtPayCash", "600");
                    Modal.Get<Button>(f, "btnOK").PerformClick();
                });
            }
        }

        /// <summary>The card holder's next visit: the card is found by its number.</summary>
        private static FormBusinessManage Visit()
        {
            // Searching by card number loads the customer and card onto a new cashier form;
            // callers dispose the form.
            FormBusinessManage cashier = Cashier();
            Modal.Field<ToolStripTextBox>(cashier, "txtFind").Text = "V001";
            Press(cashier, "btnFindCustomer");
            return cashier;
        }

        [Fact]
        public void NewCustomerBuysACardWithCountsAndATopUpAndPaysPartlyByCard()
        {
            SellCard();
            DataRow customer = TestDatabase.Select("Customer", "CustomerName='王芳'").Rows[0];
            // This is the customer's first bill.
            Assert.Equal(1, customer["ComeToShopNum"]);
            DataRow card = TestDatabase.Select("Customer_Card", "CardSN='V001'").Rows[0];
            Assert.Equal(customer["CustomerID"], card["CustomerID"]);
            // 600 fund + 100 top-up − 24 paid by card = 676.
            Assert.Equal(676m, card["CardBalance"]);
            // The password is stored as the string form of its hash; the expected value is
            // computed in the same process.
            Assert.Equal("1234".GetHashCode().ToString(), card["CardPassword"]);
            Assert.Equal(10m, Value("TechnicSpareNum", "Customer_Card_Technic", "CardSN='V001'"));
            DataRow bill = TestDatabase.Select("Business", "").Rows[0];
            Assert.Equal(624m, bill["Totals"]);
            Assert.Equal(24m, bill["PayCard"]);
            Assert.Equal(600m, bill["PayCash"]);
            Assert.Equal(100m, bill["StoreAmount"]);
            // Two card lines: the card sale and the top-up.
            Assert.Equal(2, TestDatabase.Select("Business_Card", "").Rows.Count);
        }

        [Fact]
        public void NextVisitUsesACountFromTheCardAndPaysByCard()
        {
            SellCard();
            using (FormBusinessManage cashier = Visit())
            {
                Assert.Equal("王芳", Modal.Field<Label>(cashier, "lblCustomerName").Text);
                // btnCutNum puts a haircut on the bill paid from the card's counts, so it adds
                // nothing to the sum.
                Press(cashier, "btnCutNum");
                Modal.Pick(cashier, "btnAddProduct", "P1");
                // 洗发水 50 at the card's 90 % = 45; the counted haircut adds 0.
                Assert.Equal("45.00", Modal.Field<Label>(cashier, "lblSum").Text);
                Pay(cashier, f =>
                {
                    Modal.Type(f, "txtPayCard", "45");
                    Modal.Type(f, "txtCardPassword", "1234");
                    Modal.Type(f, "txtPayCash", "0");
                    Modal.Get<Button>(f, "btnOK").PerformClick();
                });
            }
            // 676 − 45 = 631; counts go 10 − 1 = 9; visits 1 + 1 = 2.
            Assert.Equal(631m, Value("CardBalance", "Customer_Card", "CardSN='V001'"));
            Assert.Equal(9m, Value("TechnicSpareNum", "Customer_Card_Technic", "CardSN='V001'"));
            Assert.Equal(2, Value("ComeToShopNum", "Customer", "CustomerName='王芳'"));
            // BusinessID 2 is this visit's bill, after the card sale's bill 1.
            Assert.Equal("扣减次数", Value("IType", "Business_Technic", "BusinessGuid IN (SELECT BusinessGuid FROM Business WHERE BusinessID=2)"));
        }

        [Fact]
        public void EmptyBillShortBalanceAndWrongCardPasswordAreMetWithMessages()
        {
            SellCard();
            using (FormBusinessManage cashier = Visit())
            {
                string empty = null;
                // Saving an empty bill is refused with a message box, answered OK, before any
                // payment dialog opens.
                Modal.Answer(() => Press(cashier, "btnSaveBusiness"), box => { empty = Modal.Text(box); Modal.Click(box, "OK"); });
                Assert.Contains("消费项目", empty);
                // Five perms at the card's 80 % come to 800, more than the 676 on the card.
                Modal.Pick(cashier, "btnAddTechnic", "T2");
                Modal.Edit(Modal.Field<DataGridView>(cashier, "dgvSale"), 0, "INum", "5");
                string shortBalance = null;
                string refused = null;
                // Two windows follow the press: first the short-balance warning, answered Yes to
                // go on, then the payment dialog.
                Modal.Answer(() => Press(cashier, "btnSaveBusiness"),
                    box => { shortBalance = Modal.Text(box); Modal.Click(box, "Yes"); },
                    f =>
                    {
                        Modal.Type(f, "txtPayCard", "45");
                        Modal.Type(f, "txtCardPassword", "9999");
                        // With a wrong password, OK shows a refusal instead of saving; the dialog
                        // is then closed without paying.
                        Modal.Answer(Modal.Get<Button>(f, "btnOK").PerformClick, box => { refused = Modal.Text(box); Modal.Click(box, "OK"); });
                        f.Close();
                    });
                Assert.Contains("余额不足", shortBalance);
                Assert.Contains("密码", refused);
            }
            // Only the card sale's bill exists and the balance is unchanged, so neither refused
            // attempt wrote anything.
            Assert.Equal(1, TestDatabase.Select("Business", "").Rows.Count);
            Assert.Equal(676m, Value("CardBalance", "Customer_Card", "CardSN='V001'"));
        }

        [Fact]
        public void RevisionChangesALineOfASavedBill()
        {
            using (FormBusinessManage cashier = Cashier())
            {
                Modal.Pick(cashier, "btnAddProduct", "P1");
                // One 洗发水 at 50, accepted with the dialog's defaults; stock drops to 9.
                Pay(cashier, f => Modal.Get<Button>(f, "btnOK").PerformClick());
            }
            using (FormBusinessRevise revise = new FormBusinessRevise(1))
            {
                revise.Show();
                Modal.Edit(Modal.Field<DataGridView>(revise, "dgvSale"), 0, "INum", "3");
                // Revise is private, so it is called by reflection; it asks for confirmation,
                // answered Yes, and then opens a payment dialog, answered OK.
                Modal.Answer(() => revise.GetType().GetMethod("Revise", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(revise, null),
                    box => Modal.Click(box, "Yes"),
                    f => Modal.Get<Button>(f, "btnOK").PerformClick());
            }
            // 3 × 50 = 150, and stock is 10 − 3 = 7 rather than 6, so the revision replaces the
            // sold quantity of 1 instead of adding 3 to it.
            Assert.Equal(150m, Value("Totals", "Business", "BusinessID=1"));
            Assert.Equal(3m, Value("INum", "Business_Product", ""));
            Assert.Equal(7m, Value("ProductNum", "Stock", "ProductID='P1'"));
        }
    }
}
