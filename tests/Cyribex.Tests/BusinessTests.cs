/*
 * Runs checkout, revision and card-number change through BLL.Business and checks every table a
 * bill touches: stock, card balance and state, card service counts, customer totals and staff
 * commission. Bill builds one member bill on card V001 for any product quantity. It holds a
 * product at 19 each, a haircut of 30, a card sold for 500 with a fund of 600, and a top-up of
 * 100, plus two commission lines. The other tests cover a stock issue of two lines and the
 * birthday reminder window across the turn of the year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyribex.BLL;
using Cyribex.Model;
using Xunit;

namespace Cyribex.Tests
{
    [Collection("Database")]
    public class BusinessTests
    {
        private static object Value(string column, string table, string where)
        {
            return new Query().SelectData(column, table, where, "").Rows[0][0];
        }

        /// <summary>
        /// Receives num units into 总店 at 19 each. The in/out test shows that true adds stock and
        /// false removes it.
        /// </summary>
        private static void StockIn(string productID, decimal num)
        {
            new BLL.Stock().Save(new Stock_List { SalonName = "总店", BusinessDate = DateTime.Today.ToShortDateString(), Type = "采购入库", Total = num * 19m, UserName = "admin", BusinessGuid = Guid.NewGuid().ToString() },
                new List<Stock_List_Mx> { new Stock_List_Mx { ProductID = productID, ProductName = "洗发水", INum = num, IPrice = 19m, ITotal = num * 19m } }, true, "总店");
        }

        /// <summary>
        /// The totals depend on the quantity. With productNum 2, Totals is 568 + 38 = 606 (as
        /// checked after checkout), PayCash is 556 and PayCard is 50.
        /// </summary>
        private static CheckInfo Bill(decimal productNum)
        {
            CheckInfo info = new CheckInfo();
            info.BusinessInfo = new Model.Business
            {
                BusinessGuid = "B1", BusinessID = 1, HandNum = "8", UserID = 1, UserName = "admin", BusinessDate = DateTime.Today, BusinessTime = "10:00:00",
                CustomerID = "c1", CustomerType = "会员", CardSN = "V001", Totals = 568m + productNum * 19m, PayCash = 518m + productNum * 19m, PayVisa = 0m, PayGift = 0m,
                KeepAccounts = 0m, PayCard = 50m, TechnicSale = 30m, ProductSale = productNum * 19m, CardSale = 500m, CardStore = 100m, State = true,
                SalonName = "总店", Remark = "", Promotion = "", StoreAmount = 0m, RemoveOdd = 0m
            };
            info.ProductMx.Add(new Business_Product { BusinessGuid = "B1", Business_ListGuid = "L1", ID = "P1", IName = "洗发水", INum = productNum, IPrice = 19m, IAgio = 1m, ITotal = productNum * 19m, IType = "产品" });
            info.TechnicMx.Add(new Business_Technic { BusinessGuid = "B1", Business_ListGuid = "L2", ID = "T1", IName = "剪发", INum = 1m, IPrice = 30m, IAgio = 1m, ITotal = 30m, IType = "服务", CardTechnicAutoID = 0 });
            info.CardMx.Add(new Business_Card { BusinessGuid = "B1", Business_ListGuid = "L3", ID = "K01", IName = "金卡", INum = 1m, IPrice = 500m, IAgio = 1m, ITotal = 500m, IType = "销售卡片", CardSN = "V001", CardFund = 600m, IsDel = false });
            Business_Card topUp = new Business_Card { BusinessGuid = "B1", Business_ListGuid = "L4", ID = "K01", IName = "金卡", INum = 1m, IPrice = 100m, IAgio = 1m, ITotal = 100m, IType = "卡片储值", CardSN = "V001", CardFund = 100m, IsDel = false };
            info.CardMx.Add(topUp);
            // The same top-up object is placed in both CardMx and StoreCard.
            info.StoreCard.Add(topUp);
            // Commission lines refer to their sale line by Business_ListGuid: L2 is the haircut
            // and L1 is the product.
            info.DeductMx.Add(new Business_List_Deduct { Business_ListGuid = "L2", DeductID = 0, WorkPost = "发型师", EmployeeID = "001", EmployeeName = "张三", IsDesignate = true, DeductMoney = 9m });
            info.DeductMx.Add(new Business_List_Deduct { Business_ListGuid = "L1", DeductID = 0, WorkPost = "助理", EmployeeID = "002", EmployeeName = "李四", IsDesignate = false, DeductMoney = 3.8m });
            return info;
        }

        [Fact]
        public void CheckoutThenReadBackReviseAndChangeCardNumber()
        {
            TestDatabase.Fresh();
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c1", CustomerName = "王五", CustomerBirthday = new DateTime(1990, 3, 10) });
            StockIn("P1", 10m);

            CheckInfo sale = Bill(2m);
            sale.NewCard.Add(new Customer_Card { CardSN = "V001", CardGuid = "g1", CardName = "金卡", CardBalance = 600m, CustomerID = "c1", CardPassword = "", CardState = "未使用", BuyCardDate = DateTime.Today });
            sale.NewCardTechnic.Add(new Customer_Card_Technic { CardSN = "V001", CardName = "金卡", IGuid = "tg", TechnicID = "T1", TechnicName = "剪发", TechnicBuyNum = 10m, AveragePrice = 30m, TechnicSpareNum = 10m });
            // An INum of -1 on auto ID 1 uses one count, so the new card's 10 counts become 9, as
            // checked below.
            sale.ComputeCardTechnic.Add(new Business_Technic { CardTechnicAutoID = 1, INum = -1m });
            BLL.Business bll = new BLL.Business();
            bll.Checkout(sale);

            Model.Business bill = bll.GetModel(1);
            Assert.Equal(606m, bill.Totals);
            Assert.Equal(DateTime.Today, bill.BusinessDate);
            Assert.True(bill.State.Value);
            Assert.Equal(2m, bll.GetProductMx("BusinessGuid='B1'")[0].INum);
            Assert.Equal("剪发", bll.GetTechnicMx("BusinessGuid='B1'")[0].IName);
            Assert.Equal(2, bll.GetCardMx("BusinessGuid='B1'").Count);
            Assert.Equal(2, bll.GetDeductMx("Business.BusinessGuid='B1'").Count);
            DataTable staff = new Query().SelectData("*", "DeductMx", "Business.BusinessGuid='B1'", "EmployeeID");
            Assert.Equal(2, staff.Rows.Count);
            Assert.Equal(9m, staff.Rows[0]["DeductMoney"]);
            Assert.Equal(1, staff.Rows[0]["BusinessID"]);
            // 10 received minus 2 sold leaves 8.
            Assert.Equal(8m, Value("ProductNum", "Stock", "ProductID='P1'"));
            // Fund 600 plus the top-up of 100, minus 50 paid by card, gives 650.
            Assert.Equal(650m, Value("CardBalance", "Customer_Card", "CardSN='V001'"));
            Assert.Equal("已使用", Value("CardState", "Customer_Card", "CardSN='V001'"));
            Assert.Equal(9m, Value("TechnicSpareNum", "Customer_Card_Technic", "CardSN='V001'"));
            Model.Customer customer = new BLL.Customer().GetModel("c1");
            Assert.Equal(1, customer.ComeToShopNum);
            // ConsumeTotal is 30 for the haircut plus 38 for the product, 68 in all.
            Assert.Equal(68m, customer.ConsumeTotal);
            Assert.Equal(6, customer.TotalPoint);

            CheckInfo old = new CheckInfo();
            old.BusinessInfo = bill;
            old.ProductMx = bll.GetProductMx("BusinessGuid='B1'");
            old.TechnicMx = bll.GetTechnicMx("BusinessGuid='B1'");
            // The revision clears the card lines so the card sale and top-up are not posted again.
            // Stock becomes 10 − 3 = 7, the balance stays 650, and ConsumeTotal becomes 30 + 57 =
            // 87.
            CheckInfo revised = Bill(3m);
            revised.CardMx.Clear();
            revised.StoreCard.Clear();
            bll.Revise(old, revised);
            Assert.Equal(3m, bll.GetProductMx("BusinessGuid='B1'")[0].INum);
            Assert.Equal(7m, Value("ProductNum", "Stock", "ProductID='P1'"));
            Assert.Equal(650m, Value("CardBalance", "Customer_Card", "CardSN='V001'"));
            Assert.Equal(87m, new BLL.Customer().GetModel("c1").ConsumeTotal);

            // The new number comes first. V001 is replaced by V002 on the card, on the bill and on
            // its service counts.
            bll.ChangeCardSN("V002", "V001");
            Assert.Equal(650m, Value("CardBalance", "Customer_Card", "CardSN='V002'"));
            Assert.Equal("V002", Value("CardSN", "Business", "BusinessGuid='B1'"));
            DataTable counts = new Query().GetList("CardSN='V002'", "顾客卡片包含项目列表");
            Assert.Equal(1, counts.Rows.Count);

            Model.Business noCardPay = bll.GetModel(1);
            noCardPay.PayCard = null;
            // A revision without lines whose card payment is null leaves the balance at 650.
            bll.Revise(new CheckInfo { BusinessInfo = noCardPay }, new CheckInfo { BusinessInfo = noCardPay });
            Assert.Equal(650m, Value("CardBalance", "Customer_Card", "CardSN='V002'"));
        }

        [Fact]
        public void StockSaveInThenOut()
        {
            TestDatabase.Fresh();
            StockIn("P1", 10m);
            // Two issue lines of 3 and 1.5 leave 10 − 4.5 = 5.5. The date goes in as a short date
            // string and comes back as today's DateTime. Stock_List_Mx then holds 3 rows: one from
            // the stock-in and two from this issue.
            new BLL.Stock().Save(new Stock_List { SalonName = "总店", BusinessDate = DateTime.Today.ToShortDateString(), Type = "产品领用", UserName = "admin", BusinessGuid = "S2" },
                new List<Stock_List_Mx> { new Stock_List_Mx { ProductID = "P1", ProductName = "洗发水", INum = 3m, BusinessGuid = "S2" }, new Stock_List_Mx { ProductID = "P1", ProductName = "洗发水", INum = 1.5m, BusinessGuid = "S2" } }, false, "总店");
            Assert.Equal(5.5m, Value("ProductNum", "Stock", "ProductID='P1'"));
            Assert.Equal(DateTime.Today, Value("BusinessDate", "Stock_List", "BusinessGuid='S2'"));
            Assert.Equal(3, new Query().Count("Stock_List_Mx", ""));
        }

        [Fact]
        public void BirthdayWakeListsBirthdaysFromTodayOn()
        {
            TestDatabase.Fresh();
            BLL.Customer bll = new BLL.Customer();
            bll.Add(new Model.Customer { CustomerID = "c1", CustomerName = "今天", CustomerBirthday = DateTime.Today.AddYears(-30) });
            bll.Add(new Model.Customer { CustomerID = "c2", CustomerName = "昨天", CustomerBirthday = DateTime.Today.AddDays(-1).AddYears(-30) });
            bll.Add(new Model.Customer { CustomerID = "c3", CustomerName = "十天后", CustomerBirthday = DateTime.Today.AddDays(10).AddYears(-20) });
            // With a window of 7 days, today's birthday is listed, while yesterday's and the one
            // in 10 days are not, whatever the birth year.
            DataTable dt = bll.GetBirthdayWake(7);
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("今天", dt.Rows[0]["CustomerName"]);
            // Late in the year, next January's birthdays are found too.
            bll.Add(new Model.Customer { CustomerID = "c4", CustomerName = "元旦", CustomerBirthday = new DateTime(1990, 1, 1) });
            // This many days from today reaches exactly the first day of next year, so the window
            // includes that day whenever the test runs.
            int toNewYear = (new DateTime(DateTime.Today.Year + 1, 1, 1) - DateTime.Today).Days;
            Assert.Single(bll.GetBirthdayWake(toNewYear).Select("CustomerName='元旦'"));
        }
    }
}
