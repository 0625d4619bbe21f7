/*
 * Exercises Jet SQL rules the business layer depends on, each test starting from
 * TestDatabase.Fresh(): subtracting a negative card payment, a capped row count and string
 * concatenation with +, aggregates compared as whole numbers, and rollback of a failed
 * transaction.
 */
using System;
using System.Collections;
using System.Data;
using Cyribex.BLL;
using Cyribex.DBUtility.AccessHelper;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>Jet rules of the database stand-in that the jobs rest on.</summary>
    [Collection("Database")]
    public class JetRulesTests
    {
        [Fact]
        public void NegativeCardPaymentIsDoubleMinusNotAComment()
        {
            TestDatabase.Fresh();
            OleDbHelper.ExecuteSql("insert into Customer_Card(CardSN,CardBalance) values ('V1',100)");
            BLL.Business bll = new BLL.Business();
            // A payment of -20.5 against a balance of 100 must leave 120.5, so subtracting the
            // negative amount has to reach Jet as arithmetic.
            new Query().ExecuteTran(new ArrayList { bll.CardPay(new Model.Business { CardSN = "V1", PayCard = -20.5m }) });
            // The lower-case 'v1' still finds 'V1' because Jet compares text without regard to
            // case.
            Assert.Equal(120.5m, OleDbHelper.GetSingle("select CardBalance from Customer_Card where CardSN='v1'"));
        }

        [Fact]
        public void TopConcatenationAndWholeNumberAggregates()
        {
            TestDatabase.Fresh();
            for (int i = 0; i < 25; i++)
                OleDbHelper.ExecuteSql("insert into Customer(CustomerID,CustomerName) values ('" + i + "','顾客" + i + "')");
            // Twenty-five customers exist but the selection list returns 20, so that query caps
            // its rows.
            Assert.Equal(20, new Query().GetList("", "顾客选择列表").Rows.Count);
            OleDbHelper.ExecuteSql("Update Customer Set CustomerID = 'A' + CustomerID");
            Assert.True(new Query().Exists("Customer", "CustomerID='A24'"));
            Assert.Equal(25, new Query().Count("Customer", ""));
            OleDbHelper.ExecuteSql("insert into Business(BusinessGuid,BusinessID) values ('b7',7)");
            Assert.Equal(7, new Query().Max("Business", "BusinessID", ""));
        }

        [Fact]
        public void TransactionIsAllOrNothing()
        {
            TestDatabase.Fresh();
            ArrayList sql = new ArrayList { "insert into SysInfo(SysName,SetValue) values ('a','1')", "insert into SysInfo(SysName,SetValue) values ('a','2')" };
            Assert.ThrowsAny<Exception>(() => OleDbHelper.ExecuteSqlTran(sql));
            // The second insert reuses SysName 'a' and the call throws; an empty SysInfo shows the
            // first insert was undone too.
            Assert.False(new Query().Exists("SysInfo", ""));
        }
    }
}
