/*
 * Exercises the customer list, the customer detail form and the birthday reminder. The database is
 * seeded with two card types, two customers and three sold cards: two belong to 王芳 (c1) and one to
 * 李强 (c2). Cards are sold by building a CheckInfo and calling Checkout directly, not through the
 * cashier form, so each sale writes a bill, a card and its ten haircut counts. Manage opens the
 * list form and hands back its query control. Find sets the search field and value and presses
 * find, and Select narrows the list to one customer and makes that row current.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cyribex.ControlLibrary;
using Cyribex.Face.BaseInfo.Customer;
using Cyribex.Face.Business;
using Cyribex.Model;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// 顾客管理, 顾客资料 and 生日提醒 on customers whose cards were sold through the cashier's checkout.
    /// </summary>
    [Collection("Database")]
    public class CustomerFormTests
    {
        public CustomerFormTests()
        {
            // The grid style files are copied beside the program for the forms' grids; the
            // database is then recreated for this test.
            TestDatabase.CopyBesideProgram(Path.Combine("Config", "DataGridViewStyle"));
            TestDatabase.Fresh();
            new BLL.Card().Add(new Model.Card { IGuid = "g1", ID = "K01", Name = "金卡", Price = 500m, TechnicAgio = 0.8m, ProductAgio = 0.9m, Fund = 500m });
            new BLL.Card().Add(new Model.Card { IGuid = "g2", ID = "K02", Name = "银卡", Price = 300m, TechnicAgio = 0.9m, ProductAgio = 1m, Fund = 300m });
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c1", CustomerName = "王芳", CustomerJm = "WF", CustomerSex = "女", CustomerBirthday = new DateTime(1990, 3, 10), CustomerMobilePhone = "13800000001", CustomerRemark = "" });
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c2", CustomerName = "李强", CustomerJm = "LQ", CustomerSex = "男", CustomerBirthday = new DateTime(1985, 6, 1), CustomerMobilePhone = "13900000002", CustomerRemark = "" });
            SellCard(1, "c1", "V001");
            SellCard(2, "c1", "V002");
            SellCard(3, "c2", "V003");
        }

        /// <summary>A bill that sells one 金卡 holding ten haircuts.</summary>
        private static void SellCard(int billID, string customerID, string cardSN)
        {
            CheckInfo info = new CheckInfo();
            info.BusinessInfo = TestDatabase.Bill(billID, customerID, cardSN, 500m, 0m, 500m);
            // The card line's guids are built from the bill id, so bill 2 gives B2 and L2.
            info.CardMx.Add(new Business_Card { BusinessGuid = "B" + billID, Business_ListGuid = "L" + billID, ID = "K01", IName = "金卡", INum = 1m, IPrice = 500m, IAgio = 1m, ITotal = 500m, IType = "销售卡片", CardSN = cardSN, CardFund = 500m, IsDel = false });
            // The card is of type g1 (金卡) with 500 on it; its password is stored as a hash string,
            // as the cashier stores it.
            info.NewCard.Add(new Customer_Card { CardSN = cardSN, CardGuid = "g1", CardName = "金卡", CardBalance = 500m, CustomerID = customerID, CardPassword = "".GetHashCode().ToString(), CardState = "未使用", BuyCardDate = DateTime.Today });
            // Ten haircuts bought, ten left; the card tests expect 10 in the count grid.
            info.NewCardTechnic.Add(new Customer_Card_Technic { CardSN = cardSN, CardName = "金卡", IGuid = "t1", TechnicID = "T1", TechnicName = "剪发", TechnicBuyNum = 10m, AveragePrice = 30m, TechnicSpareNum = 10m });
            new BLL.Business().Checkout(info);
        }

        private static FormCustomerManage Manage(out TreeQueryControl list)
        {
            FormCustomerManage manage = new FormCustomerManage();
            manage.Show();
            list = Modal.Field<TreeQueryControl>(manage, "treeQueryControl1");
            return manage;
        }

        private static void Find(TreeQueryControl list, string field, string value)
        {
            // The field combo's value names the column searched, such as CustomerMobilePhone or
            // CardSN.
            list.cboField.ComboBox.SelectedValue = field;
            list.cboValue.Text = value;
            list.btnFind.PerformClick();
        }

        private static void Select(TreeQueryControl list, string customerID)
        {
            // Asserts at least one row and that the current row is this customer, so later edits
            // and deletes act on it.
            Find(list, "CustomerID", customerID);
            Assert.True(list.grdDefault.Rows.Count > 0);
            Assert.Equal(customerID, list.grdDefault.CurrentRow.Cells["CustomerID"].Value);
        }

        [Fact]
        public void CustomerListShowsEachCardAndFindsByPhoneAndCardNumber()
        {
            TreeQueryControl list;
            using (Manage(out list))
            {
                // Three rows for two customers: the list has one row per card, and 王芳 holds two.
                Assert.Equal(3, list.grdDefault.Rows.Count);
                Find(list, "CustomerMobilePhone", "13900000002");
                Assert.Equal(1, list.grdDefault.Rows.Count);
                Assert.Equal("李强", list.grdDefault.Rows[0].Cells["CustomerName"].Value);
                // Searching by card number narrows the list to the single row for V002.
                Find(list, "CardSN", "V002");
                Assert.Equal(1, list.grdDefault.Rows.Count);
                Assert.Equal("王芳", list.grdDefault.Rows[0].Cells["CustomerName"].Value);
            }
        }

        [Fact]
        public void EditingACustomerStoresTheChangeAndKeepsTheRest()
        {
            TreeQueryControl list;
            using (Manage(out list))
            {
                Select(list, "c1");
                // btnEdit opens the edit dialog; only the phone is changed before 保存.
                Modal.Answer(list.btnEdit.PerformClick, f => { Modal.Type(f, "txtCustomerMobilePhone", "13700000009"); Modal.Click(f, "保存"); });
                DataRow row = TestDatabase.Select("Customer", "CustomerID='c1'").Rows[0];
                Assert.Equal("13700000009", row["CustomerMobilePhone"]);
                // Fields left alone in the dialog keep their stored values.
                Assert.Equal("女", row["CustomerSex"]);
                Assert.Equal(new DateTime(1990, 3, 10), row["CustomerBirthday"]);
                // The list still holds c1's two card rows, and each shows the new phone.
                Assert.Equal(2, list.grdDefault.Rows.Count);
                Assert.All(list.grdDefault.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("13700000009", r.Cells["CustomerMobilePhone"].Value));
            }
        }

        [Fact]
        public void CardShowsItsCountsAndStoresTypeAndHashedPassword()
        {
            TreeQueryControl list;
            using (FormCustomerManage manage = Manage(out list))
            {
                Select(list, "c1");
                DataGridView cards = Modal.Field<DataGridView>(manage, "dgvCard");
                // c1 has two cards; the count grid shows the first card's ten haircuts.
                Assert.Equal(2, cards.Rows.Count);
                Assert.Equal(10m, Modal.Field<DataGridView>(manage, "dgvCard_Technic").Rows[0].Cells["TechnicSpareNum"].Value);
                // Making row 1 current selects the second card, the one the type and password
                // changes apply to.
                cards.CurrentCell = cards.Rows[1].Cells["CardSN"];
                string cardSN = cards.CurrentRow.Cells["CardSN"].Value.ToString();
                Modal.Field<ComboBox>(manage, "cboCardName").SelectedValue = "g2";
                Modal.Field<TextBox>(manage, "txtCardPassword").Text = "8866";
                // Saving shows a message box, answered OK.
                Modal.Answer(Modal.Field<ToolStripButton>(manage, "btnSaveCard").PerformClick, box => Modal.Click(box, "OK"));
                DataRow card = TestDatabase.Select("Customer_Card", "CardSN='" + cardSN + "'").Rows[0];
                Assert.Equal("8866".GetHashCode().ToString(), card["CardPassword"]);
                Assert.Equal("银卡", card["CardName"]);
                // Changing the type to 银卡 leaves the balance at 500, and c1's other card stays 金卡.
                Assert.Equal(500m, card["CardBalance"]);
                Assert.Equal("金卡", TestDatabase.Select("Customer_Card", "CardSN<>'" + cardSN + "' AND CustomerID='c1'").Rows[0]["CardName"]);
            }
        }

        [Fact]
        public void DeletingACustomerRemovesItsCardsAndTheirCounts()
        {
            TreeQueryControl list;
            using (Manage(out list))
            {
                Select(list, "c1");
                // The delete asks for confirmation; OK goes ahead.
                Modal.Answer(list.btnDel.PerformClick, box => Modal.Click(box, "OK"));
                Assert.Equal(0, TestDatabase.Select("Customer", "CustomerID='c1'").Rows.Count);
                Assert.Equal(0, TestDatabase.Select("Customer_Card", "CustomerID='c1'").Rows.Count);
                // Only 李强's V003 remains, together with its counts; c1's two cards and their
                // counts are gone.
                Assert.Equal(1, TestDatabase.Select("Customer_Card", "").Rows.Count);
                Assert.Equal("V003", TestDatabase.Select("Customer_Card_Technic", "").Rows.Cast<DataRow>().Single()["CardSN"]);
                // The list was narrowed to c1, so it is empty after the delete.
                Assert.Equal(0, list.grdDefault.Rows.Count);
            }
        }

        [Fact]
        public void CustomerInfoShowsCardsAndBillsAndOpensABill()
        {
            using (FormCustomerInfo info = new FormCustomerInfo("c1"))
            {
                info.Show();
                Assert.Equal("王芳", Modal.Field<Label>(info, "lblCustomerName").Text);
                // Two bills for c1 give a come-to-shop count of 2.
                Assert.Equal("2", Modal.Field<Label>(info, "lblComeToShopNum").Text);
                Assert.Equal(2, Modal.Field<DataGridView>(info, "dgvCard").Rows.Count);
                // The count grid holds the current card's single haircut line.
                Assert.Equal(1, Modal.Field<DataGridView>(info, "dgvCard_Technic").Rows.Count);
                DataGridView bills = Modal.Field<DataGridView>(info, "dgvBusiness");
                Assert.Equal(2, bills.Rows.Count);
                string opened = null;
                // btnBusinessShow opens the current bill in a form; its bill number label is read,
                // then the form is closed.
                Modal.Answer(Modal.Field<ToolStripButton>(info, "btnBusinessShow").PerformClick, f => { opened = Modal.Field<Label>(f, "lblBusinessID").Text; f.Close(); });
                Assert.Equal(bills.CurrentRow.Cells["BusinessID"].Value.ToString(), opened);
            }
        }

        [Fact]
        public void BirthdayWakeListsComingBirthdaysAndRefusesAnEmptyDayCount()
        {
            // Three days ahead unless that crosses into next year, in which case today: from 30
            // December, three days on would be 2 January, so today is used and the date stays in
            // this year.
            DateTime soon = DateTime.Today.AddDays(3).Year == DateTime.Today.Year ? DateTime.Today.AddDays(3) : DateTime.Today;
            // Born 25 years ago on that date, inside the reminder's window; 上月 had a birthday a
            // month ago and must not be listed.
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c3", CustomerName = "近日", CustomerBirthday = soon.AddYears(-25) });
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c4", CustomerName = "上月", CustomerBirthday = DateTime.Today.AddMonths(-1).AddYears(-25) });
            using (FormBirthdayWake wake = new FormBirthdayWake())
            {
                wake.Show();
                DataGridView grid = Modal.Field<DataGridView>(wake, "dgvCustomer");
                // When the form opens, only 近日 is listed.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("近日", grid.Rows[0].Cells["CustomerName"].Value);
                Modal.Field<ToolStripTextBox>(wake, "txtDayNum").Text = "";
                // An empty day count is refused with a message naming 天数, and the list stays as it
                // was.
                Assert.Contains("天数", Modal.Message(Modal.Field<ToolStripButton>(wake, "btnQuery").PerformClick));
                Assert.Equal(1, grid.Rows.Count);
            }
        }
    }
}
