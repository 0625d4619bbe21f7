/*
 * Runs add, update and delete through the business classes for SMS templates, promotions,
 * expenses, combo box items and system settings, reading rows back with TestDatabase.Select, and
 * checks what each of the three ClearData levels removes. Each test starts from
 * TestDatabase.Fresh().
 */
using System;
using System.Data;
using Cyribex.BLL;
using Xunit;

namespace Cyribex.Tests
{
    [Collection("Database")]
    public class SettingsTests
    {
        private static DataRow Row(string table, string where)
        {
            // Takes the first matching row; with no match Rows[0] throws and the test fails.
            return TestDatabase.Select(table, where).Rows[0];
        }

        [Fact]
        public void SmsTemplateAddUpdateDelete()
        {
            TestDatabase.Fresh();
            SMSInfo bll = new SMSInfo();
            // Add returns the new key, converted here to int for Exists, Update and Delete.
            int id = Convert.ToInt32(bll.Add(new Model.SMSInfo { SType = "生日祝福", SInfo = "祝您生日快乐！" }));
            Assert.True(bll.Exists(id));
            bll.Update(new Model.SMSInfo { SMSID = id, SType = "生日祝福", SInfo = "生日快乐" });
            Assert.Equal("生日快乐", Row("SMSInfo", "SMSID=" + id)["SInfo"]);
            bll.Delete(id);
            Assert.False(bll.Exists(id));
        }

        [Fact]
        public void PromotionUpdateKeepsDatesAndFlags()
        {
            TestDatabase.Fresh();
            new Query().ExecuteTran(new System.Collections.ArrayList { "insert into Promotion(Name) values ('店庆')" });
            // ID 1 is the first autonumber a fresh table gives the row inserted above; the update
            // must write the agio, the dates and both flags.
            new Promotion().Update(new Model.Promotion { ID = 1, Name = "店庆", TechnicAgio = 0.8m, StartDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2026, 12, 31), AutoRun = true, Member = true });
            DataRow row = Row("Promotion", "ID=1");
            Assert.Equal(0.8m, row["TechnicAgio"]);
            Assert.Equal(new DateTime(2026, 12, 31), row["EndDate"]);
            Assert.Equal(true, row["AutoRun"]);
            Assert.Equal(true, row["Member"]);
        }

        [Fact]
        public void ExpenseAddUpdateDelete()
        {
            TestDatabase.Fresh();
            Expense bll = new Expense();
            bll.Add(new Model.Expense { BusinessDate = DateTime.Today, Type = "房租", SubName = "十二月", UserName = "admin", Total = 3000.5m, SalonName = "总店" });
            DataRow row = Row("Expense", "");
            Assert.Equal(3000.5m, row["Total"]);
            Assert.Equal(DateTime.Today, row["BusinessDate"]);
            int id = (int)row["ID"];
            // Update is given only ID and Total, and the test checks Total alone.
            bll.Update(new Model.Expense { ID = id, Total = 2800m });
            Assert.Equal(2800m, Row("Expense", "ID=" + id)["Total"]);
            bll.Delete(id);
            Assert.False(new Query().Exists("Expense", ""));
        }

        [Fact]
        public void ComboItemsAddUpdateDelete()
        {
            TestDatabase.Fresh();
            ComboBoxItems bll = new ComboBoxItems();
            bll.Add(new Model.ComboBoxItems { Type = "职业", Items = "教师,医生" });
            // Items are keyed by Type, which Exists, GetModel and Delete all take.
            Assert.True(bll.Exists("职业"));
            bll.Update(new Model.ComboBoxItems { Type = "职业", Items = "教师,医生,学生" });
            Assert.Equal("教师,医生,学生", bll.GetModel("职业").Items);
            bll.Delete("职业");
            // GetModel gives null for a missing Type instead of throwing.
            Assert.Null(bll.GetModel("职业"));
        }

        [Fact]
        public void SysInfoAndTheThreeClearLevels()
        {
            TestDatabase.Fresh();
            SysInfo bll = new SysInfo();
            bll.Add(new Model.SysInfo { SysName = "打印类型", SetValue = "80mm" });
            // SysInfo rows are keyed by SysName: the update replaces 80mm with 58mm under the same
            // name.
            bll.Update(new Model.SysInfo { SysName = "打印类型", SetValue = "58mm" });
            Assert.Equal("58mm", Row("SysInfo", "SysName='打印类型'")["SetValue"]);

            Query query = new Query();
            string[] seed =
            {
                "insert into Business(BusinessGuid,BusinessID) values ('b1',1)",
                "insert into Customer(CustomerID,CustomerName) values ('c1','张三')",
                "insert into Technic(IGuid,ID,Name) values ('t1','T1','剪发')",
            };
            query.ExecuteTran(new System.Collections.ArrayList(seed));
            // Level 0 removes bills but keeps customers.
            bll.ClearData(0);
            Assert.False(query.Exists("Business", ""));
            Assert.True(query.Exists("Customer", ""));
            // Level 1 removes customers but keeps service items in Technic.
            bll.ClearData(1);
            Assert.False(query.Exists("Customer", ""));
            Assert.True(query.Exists("Technic", ""));
            bll.ClearData(2);
            Assert.False(query.Exists("Technic", ""));
            // Even level 2 keeps the user table: admin still signs in with an empty password.
            Assert.True(new UserManage().Verify("admin", ""));
        }
    }
}
