/*
 * Calls the business-layer classes for base data directly, without forms. Each test resets the
 * database, adds a record, reads it back or updates it, then deletes it and checks that it is
 * gone. Several Exists calls pass the ID in a different case from the one stored, so these tests
 * also check that ID lookups ignore case.
 */
using System;
using System.Data;
using Cyribex.BLL;
using Xunit;

namespace Cyribex.Tests
{
    [Collection("Database")]
    public class BaseInfoTests
    {
        /// <summary>
        /// Fails unless exactly one row matches, so an update that left a duplicate row would be
        /// caught.
        /// </summary>
        private static DataRow Row(string table, string where)
        {
            DataTable dt = TestDatabase.Select(table, where);
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0];
        }

        [Fact]
        public void CardAddUpdateDeleteAndDuplicateCheck()
        {
            TestDatabase.Fresh();
            Card bll = new Card();
            bll.Add(new Model.Card { ID = "K01", Name = "金卡", Jm = "JK", Type = "储值卡", Price = 500m, TechnicAgio = 0.85m, ProductAgio = 0.9m, Fund = 600m, TimeLimit = 12, IGuid = "g1" });
            // Lower-case k01 finds the card saved as K01.
            Assert.True(bll.Exists("k01"));
            // GetModel, Update and Delete use the IGuid g1, not the card ID.
            Model.Card card = bll.GetModel("g1");
            Assert.Equal(0.85m, card.TechnicAgio);
            Assert.Equal(12, card.TimeLimit);
            card.Name = "白金卡";
            card.Fund = 800m;
            bll.Update(card);
            Assert.Equal("白金卡", bll.GetModel("g1").Name);
            Assert.Equal(800m, bll.GetModel("g1").Fund);
            bll.Delete("g1");
            Assert.False(bll.Exists("K01"));
        }

        [Fact]
        public void CardServiceCountsAreSavedFromTheEditedTable()
        {
            TestDatabase.Fresh();
            Card_Technic bll = new Card_Technic();
            bll.Add(new Model.Card_Technic { AutoGuid = "a1", CardGuid = "g1", TechnicGuid = "tg", TechnicID = "T1", TechnicName = "剪发", TechnicNum = 10m, AveragePrice = 30m });
            Assert.True(bll.Exists("a1"));
            DataTable dt = new Query().SelectData("AutoGuid,CardGuid,TechnicGuid,TechnicID,TechnicName,TechnicNum,AveragePrice,Remark", "Card_Technic", "CardGuid='g1'", "");
            Assert.Equal("tg", dt.Rows[0]["TechnicGuid"]);
            // Adds a computed Total column that the stored table lacks; UpdateTable is expected to
            // save the rows anyway.
            dt.Columns.Add("Total", typeof(decimal), "TechnicNum*AveragePrice");
            // One modified and one added row go through a single UpdateTable call: g1 then has 2
            // rows, and a1 holds 12.
            dt.Rows[0]["TechnicNum"] = 12m;
            dt.Rows.Add("a2", "g1", "tg2", "T2", "烫发", 5m, 100m, "");
            bll.UpdateTable(dt);
            Assert.Equal(2, new Query().Count("Card_Technic", "CardGuid='g1'"));
            Assert.Equal(12m, new Query().SelectData("TechnicNum", "Card_Technic", "AutoGuid='a1'", "").Rows[0][0]);
            // Delete only marks the row; the following UpdateTable removes a1 from the database.
            dt.Rows[0].Delete();
            bll.UpdateTable(dt);
            Assert.False(bll.Exists("a1"));
            // Deleting by the card guid g1 removes its remaining row, a2.
            bll.Delete("g1");
            Assert.False(bll.Exists("a2"));
        }

        [Fact]
        public void ProductAndServiceAddUpdateDeleteAndDuplicateCheck()
        {
            TestDatabase.Fresh();
            Product products = new Product();
            products.Add(new Model.Product { ID = "P1", Name = "洗发水", Jm = "XFS", Price = 38m, Type = "洗护", Code = "690", Nodis = true, IGuid = "pg" });
            Assert.True(products.Exists("P1"));
            // Jm, Type and Code are not set here; only the name, price and Nodis are checked
            // afterwards.
            products.Update(new Model.Product { ID = "P1", Name = "护发素", Price = 40m, Nodis = false, IGuid = "pg" });
            DataRow row = Row("Product", "IGuid='pg'");
            Assert.Equal("护发素", row["Name"]);
            Assert.Equal(40m, row["Price"]);
            Assert.Equal(false, row["Nodis"]);
            products.Delete("pg");
            Assert.False(products.Exists("P1"));

            Technic technics = new Technic();
            technics.Add(new Model.Technic { ID = "T1", Name = "剪发", Price = 30m, Nodis = false, IGuid = "tg" });
            Assert.True(technics.Exists("t1"));
            technics.Update(new Model.Technic { ID = "T1", Name = "洗剪吹", Price = 45m, IGuid = "tg" });
            Assert.Equal(45m, Row("Technic", "IGuid='tg'")["Price"]);
            technics.Delete("tg");
            Assert.False(technics.Exists("T1"));
        }

        [Fact]
        public void EmployeeAddUpdateDeleteAndDuplicateCheck()
        {
            TestDatabase.Fresh();
            Employee bll = new Employee();
            bll.Add(new Model.Employee { AutoGuid = "e1", EmployeeID = "001", EmployeeName = "张三", EmployeeSex = "男", EmployeeBirthday = new DateTime(1990, 3, 10), EmployeeType = "发型师" });
            Assert.True(bll.Exists("001"));
            bll.Update(new Model.Employee { AutoGuid = "e1", EmployeeID = "001", EmployeeName = "张三丰", EmployeeBirthday = new DateTime(1991, 4, 11) });
            DataRow row = Row("Employee", "AutoGuid='e1'");
            Assert.Equal("张三丰", row["EmployeeName"]);
            Assert.Equal(new DateTime(1991, 4, 11), row["EmployeeBirthday"]);
            bll.Delete("e1");
            Assert.False(bll.Exists("001"));
        }

        [Fact]
        public void OperatorAddUpdateDeleteAndVerify()
        {
            TestDatabase.Fresh();
            UserManage bll = new UserManage();
            // admin passes with an empty password, and Verify fills the static
            // UserManage.CurrentUser, checked next.
            Assert.True(bll.Verify("admin", ""));
            Assert.True(UserManage.CurrentUser.Manage);
            Assert.False(bll.Verify("admin", "wrong"));
            Assert.False(bll.Verify("nobody", ""));

            // The stored password is the string's hash code, while Verify is given the plain 123.
            // Add returns the new UserID.
            int id = Convert.ToInt32(bll.Add(new Model.UserManage { UserName = "小李", UserPassword = "123".GetHashCode().ToString(), UserRights = "数据清除", Manage = false }));
            Assert.True(bll.Exists("小李"));
            Assert.True(bll.Verify("小李", "123"));
            Assert.Equal(id, UserManage.CurrentUser.UserID);
            Assert.Equal("数据清除", UserManage.CurrentUser.UserRights);
            // Replacing the stored hash with that of 456 makes 123 fail and 456 pass.
            bll.Update(new Model.UserManage { UserID = id, UserName = "小李", UserPassword = "456".GetHashCode().ToString(), UserRights = "", Manage = true });
            Assert.False(bll.Verify("小李", "123"));
            Assert.True(bll.Verify("小李", "456"));
            Assert.True(UserManage.CurrentUser.Manage);
            bll.Delete(id);
            Assert.False(bll.Exists("小李"));
        }
    }
}
