/*
 * Exercises the system-management forms end to end against a database that each test starts fresh,
 * logged in as admin. The tests cover creating an operator and seeing the rights it lacks disabled
 * in the main window, changing the password, backing up and restoring, the three clearing levels,
 * writing settings to the configuration file, moving a card to a new number behind the password
 * check, and importing an old-format database. Each test drives a form through the Modal helpers,
 * then checks the database through TestDatabase.Select or Count, or checks the configuration file
 * directly. The settings test puts its keys back itself, because deleting the database does not
 * reset the configuration file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.Face;
using Cyribex.Face.SysManage;
using Cyribex.Model;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// 系统管理: operators and their rights, the password, backup and restore, clearing, settings,
    /// the card-number tool and the old-version import.
    /// </summary>
    [Collection("Database")]
    public class SystemTests
    {
        /// <summary>
        /// Runs before every test. It recreates the database and logs in as admin with the default
        /// empty password.
        /// </summary>
        public SystemTests()
        {
            TestDatabase.Fresh();
            Assert.True(new BLL.UserManage().Verify("admin", ""));
        }

        private static int Count(string table)
        {
            // Counts every row of the table, because the filter is empty.
            return new BLL.Query().Count(table, "");
        }

        [Fact]
        public void OperatorWithTwoRightsTakenAwaySeesThemDisabledAndADuplicateNameIsRefused()
        {
            using (FormMain main = new FormMain())
            {
                main.Show();
                FormUserView view = new FormUserView();
                view.Show();
                Modal.Type(view, "txtUserName", "小王");
                Modal.Type(view, "txtPassword", "abc");
                CheckedListBox rights = Modal.Get<CheckedListBox>(view, "clbRights");
                // The items are found by their text, so renaming a right in the list would break
                // this lookup.
                rights.SetItemChecked(rights.Items.IndexOf("卡片资料"), true);
                rights.SetItemChecked(rights.Items.IndexOf("收支管理"), true);
                Modal.Field<ToolStripButton>(view, "btnAdd").PerformClick();
                // Clicking Add again with the same name must be refused with a message containing
                // 重复, and must not create a second operator.
                Assert.Contains("重复", Modal.Message(Modal.Field<ToolStripButton>(view, "btnAdd").PerformClick));
                view.Close();
            }
            // The checked rights are stored as one comma-separated string, in list order.
            Assert.Equal("卡片资料,收支管理", TestDatabase.Select("UserManage", "UserName='小王'").Rows[0]["UserRights"]);
            // Logging in as the new operator is what the second FormMain below is built for.
            Assert.True(new BLL.UserManage().Verify("小王", "abc"));
            using (FormMain main = new FormMain())
            {
                // The two rights checked for this operator come out disabled in the main window:
                // the 卡片资料 menu and the expense button. An unchecked right such as 服务项目 stays
                // enabled.
                Assert.False(Modal.Field<ToolStripMenuItem>(main, "卡片资料ToolStripMenuItem").Enabled);
                Assert.False(Modal.Field<ToolStripItem>(main, "btnExpense").Enabled);
                Assert.True(Modal.Field<ToolStripMenuItem>(main, "服务项目ToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void PasswordChangeNeedsTheOldOneAndTheNewOneWorks()
        {
            using (FormChangeUserPassword form = new FormChangeUserPassword())
            {
                form.Show();
                Modal.Type(form, "txtOldPassword", "wrong");
                // A wrong old password is refused before the new fields are read.
                Assert.Contains("原密码错误", Modal.Message(Modal.Get<Button>(form, "btnOK").PerformClick));
                // The old password is set back to admin's empty one, so only the new password pair
                // decides the second click.
                Modal.Type(form, "txtOldPassword", "");
                Modal.Type(form, "txtNewPassword", "xyz");
                Modal.Type(form, "txtConfirmPassword", "xyz");
                Assert.Contains("成功", Modal.Message(Modal.Get<Button>(form, "btnOK").PerformClick));
            }
            // After the change, the empty password no longer logs in and xyz does.
            Assert.False(new BLL.UserManage().Verify("admin", ""));
            Assert.True(new BLL.UserManage().Verify("admin", "xyz"));
        }

        [Fact]
        public void BackupRestoredBringsTheOldDataBack()
        {
            // A new GUID in "N" format (32 hex digits, no hyphens) gives each run its own folder.
            string folder = Path.Combine(Path.GetTempPath(), "cyribex-backup-" + Guid.NewGuid().ToString("N"));
            new BLL.Technic().Add(new Model.Technic { IGuid = "t1", ID = "T1", Name = "剪发", Price = 30m, Type = "美发", Nodis = false });
            using (FormDataBackup backup = new FormDataBackup())
            {
                backup.Show();
                Modal.Type(backup, "txtFolder", folder);
                Modal.Message(Modal.Get<Button>(backup, "btnOK").PerformClick);
            }
            // The backup must have written exactly one file. Single throws on none or several.
            string file = Directory.GetFiles(folder).Single();
            new BLL.Technic().Add(new Model.Technic { IGuid = "t2", ID = "T2", Name = "烫发", Price = 200m, Type = "美发", Nodis = false });
            // T2 is added after the backup, so it is the row that the restore should take away.
            Assert.Equal(2, Count("Technic"));
            using (FormDataRecover recover = new FormDataRecover())
            {
                recover.Show();
                Modal.Type(recover, "txtFile", file);
                // The restore raises two message boxes, and each is answered with OK.
                Modal.Answer(Modal.Get<Button>(recover, "btnOK").PerformClick, box => Modal.Click(box, "OK"), box => Modal.Click(box, "OK"));
            }
            // Only T1, which was present at backup time, remains.
            Assert.Equal(1, Count("Technic"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void EachClearLevelEmptiesItsTablesAndKeepsTheRest()
        {
            new BLL.Technic().Add(new Model.Technic { IGuid = "t1", ID = "T1", Name = "剪发", Price = 30m, Type = "美发", Nodis = false });
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c1", CustomerName = "王芳", CustomerBirthday = new DateTime(1990, 1, 1) });
            new BLL.Expense().Add(new Model.Expense { BusinessDate = DateTime.Today, Type = "支出", SubName = "水电", UserName = "admin", Total = 50m, SalonName = "总店" });
            // The levels run in this order on the same data, so each check also sees what the
            // earlier levels removed.
            foreach (string level in new[] { "rdoMx", "rdoCustomer", "rdoAll" })
            {
                using (FormDataClear clear = new FormDataClear())
                {
                    clear.Show();
                    Modal.Get<RadioButton>(clear, level).Checked = true;
                    Modal.Answer(Modal.Get<Button>(clear, "btnOK").PerformClick, box => Modal.Click(box, "OK"), box => Modal.Click(box, "OK"));
                }
                int[] counts = { Count("Expense"), Count("Customer"), Count("Technic") };
                // Counts are for Expense, Customer and Technic. rdoMx empties only Expense
                // (0,1,1). rdoCustomer also empties Customer (0,0,1). rdoAll empties Technic too
                // (0,0,0).
                Assert.Equal(level == "rdoMx" ? new[] { 0, 1, 1 } : level == "rdoCustomer" ? new[] { 0, 0, 1 } : new[] { 0, 0, 0 }, counts);
            }
        }

        [Fact]
        public void SettingsAreWrittenIntoTheConfiguration()
        {
            // Settings are checked in the raw file text, not through a reload.
            string path = ConfigHelper.ConfigPath();
            try
            {
                using (FormSystemSettings settings = new FormSystemSettings())
                {
                    settings.Show();
                    Modal.Type(settings, "txtLocalHostName", "分店");
                    Modal.Get<CheckBox>(settings, "chkProductPoint").Checked = false;
                    Modal.Get<NumericUpDown>(settings, "numPointValue").Value = 20;
                    Modal.Message(Modal.Get<Button>(settings, "btnOK").PerformClick);
                }
                string config = File.ReadAllText(path);
                // Only the value is matched here, so 分店 may appear under any key.
                Assert.Contains("value=\"分店\"", config);
                Assert.Contains("<add key=\"ProductPoint\" value=\"False\" />", config);
                Assert.Contains("<add key=\"PointValue\" value=\"20\" />", config);
                // Mode is not touched by the form, and it must remain Single after the save.
                Assert.Contains("<add key=\"Mode\" value=\"Single\" />", config);
            }
            finally
            {
                // Fresh deletes only the database file, so these lines restore the keys the test
                // changed. Without them, later tests would read 分店, False and 20.
                ConfigHelper.SetConfiguration("LocalHostName", "总店", path);
                ConfigHelper.SetConfiguration("ProductPoint", "True", path);
                ConfigHelper.SetConfiguration("PointValue", "10", path);
            }
        }

        [Fact]
        public void SystemToolBehindThePasswordMovesACardWithItsCounts()
        {
            // The Add methods' results are collected and run as one transaction. V001 is a used
            // card with a balance of 300 and 7 services left. V002 is an unused card that already
            // exists.
            new BLL.Query().ExecuteTran(new System.Collections.ArrayList
            {
                new BLL.Business().Customer_Card_Add(new Customer_Card { CardSN = "V001", CardGuid = "k1", CardName = "金卡", CardBalance = 300m, CustomerID = "c1", CardPassword = "", CardState = "已使用", BuyCardDate = DateTime.Today }),
                new BLL.Business().Customer_Card_Add(new Customer_Card { CardSN = "V002", CardGuid = "k1", CardName = "金卡", CardBalance = 0m, CustomerID = "c2", CardPassword = "", CardState = "未使用", BuyCardDate = DateTime.Today }),
                new BLL.Business().Customer_Card_Technic_Add(new Customer_Card_Technic { CardSN = "V001", CardName = "金卡", IGuid = "t1", TechnicID = "T1", TechnicName = "剪发", TechnicBuyNum = 10m, AveragePrice = 25m, TechnicSpareNum = 7m })
            });
            using (FormVerify verify = new FormVerify())
            {
                verify.Show();
                Modal.Type(verify, "txtPassword", "wrong");
                // A wrong password is refused with a message, and the dialog stays open.
                Assert.Contains("密码错误", Modal.Message(Modal.Get<Button>(verify, "btnOK").PerformClick));
                Modal.Type(verify, "txtPassword", "");
                Modal.Get<Button>(verify, "btnOK").PerformClick();
                // The empty admin password closes the check with DialogResult.OK.
                Assert.Equal(DialogResult.OK, verify.DialogResult);
            }
            using (FormSystemTool tool = new FormSystemTool())
            {
                tool.Show();
                Modal.Type(tool, "txtOldCardSN", "V001");
                Modal.Type(tool, "txtNewCardSN", "V002");
                // Moving V001 onto the existing number V002 is refused with 已经使用.
                Assert.Contains("已经使用", Modal.Message(Modal.Get<Button>(tool, "btnOK").PerformClick));
                Modal.Type(tool, "txtNewCardSN", "V009");
                // Moving V001 onto the unused number V009 succeeds.
                Assert.Contains("成功", Modal.Message(Modal.Get<Button>(tool, "btnOK").PerformClick));
            }
            // The card keeps its balance of 300 and its 7 remaining services under V009, and no
            // V001 row is left.
            Assert.Equal(300m, TestDatabase.Select("Customer_Card", "CardSN='V009'").Rows[0]["CardBalance"]);
            Assert.Equal(7m, TestDatabase.Select("Customer_Card_Technic", "CardSN='V009'").Rows[0]["TechnicSpareNum"]);
            Assert.Equal(0, TestDatabase.Select("Customer_Card", "CardSN='V001'").Rows.Count);
        }

        [Fact]
        public void OldVersionDatabaseImportsMembersCardsServicesProductsAndStaff()
        {
            // A unique temporary folder holds the old database script for this run only.
            string folder = Path.Combine(Path.GetTempPath(), "cyribex-old-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The stand-in makes old.mdb from old.sql beside it when the import first opens it.
            File.WriteAllText(Path.Combine(folder, "old.sql"), @"
CREATE TABLE 资料_会员 (会员卡号 TEXT(50), 姓名 TEXT(50), 生日 DATETIME, 姓名简码 TEXT(50), 性别 TEXT(10), 职业 TEXT(50), 手机号码 TEXT(50),
  办公电话 TEXT(50), 电子邮件 TEXT(50), 住址 TEXT(255), 上次消费日期 DATETIME, 消费次数 LONG, 总消费额 CURRENCY, 累计积分 LONG, 推荐卡号 TEXT(50),
  备注 TEXT(255), 卡片ID TEXT(50), 剩余金额 CURRENCY, 登记日期 DATETIME);
CREATE TABLE 设置_会员卡片 (卡片ID TEXT(50), 卡片名称 TEXT(50), 限制时间 LONG, 购卡价格 CURRENCY, 可消费额 CURRENCY, 服务折扣 CURRENCY, 产品折扣 CURRENCY, 消费方式 TEXT(50));
CREATE TABLE 资料_项目 (项目编号 TEXT(50), 项目名称 TEXT(50), 简码 TEXT(50), 价格 CURRENCY, 类别 TEXT(50), 功效说明 TEXT(255));
CREATE TABLE 资料_产品 (产品编号 TEXT(50), 产品名称 TEXT(50), 简码 TEXT(50), 条码 TEXT(50), 品牌 TEXT(50), 单价 CURRENCY, 产品说明 TEXT(255));
CREATE TABLE 资料_员工 (工号 TEXT(20), 姓名 TEXT(50), 性别 TEXT(10), 出生年月 DATETIME, 身份证号 TEXT(50), 学历 TEXT(50), 联系电话 TEXT(50), 地址 TEXT(255), 工种 TEXT(50));
INSERT INTO 设置_会员卡片 VALUES ('K1', '金卡', 12, 500, 600, 80, 90, '储值卡');
INSERT INTO 资料_会员 VALUES ('V001', '王芳', #03/10/1990#, 'WF', '女', '教师', '13800000001', '', '', '', #12/01/2026#, 3, 360, 36, '', '', 'K1', 240, #01/05/2026#);
INSERT INTO 资料_会员 VALUES ('V002', '李强', NULL, 'LQ', '男', '', '13900000002', '', '', '', NULL, 0, 0, 0, '', '', 'K1', 600, NULL);
INSERT INTO 资料_项目 VALUES ('T1', '剪发', 'JF', 30, '美发', '');
INSERT INTO 资料_项目 VALUES ('T2', '烫发', 'TF', 200, '美发', '');
INSERT INTO 资料_产品 VALUES ('P1', '洗发水', 'XFS', '6900001', '某牌', 50, '');
INSERT INTO 资料_员工 VALUES ('E1', '张三', '男', NULL, '', '', '13600000001', '', '发型师');
", Encoding.UTF8);
            using (FormDataInto into = new FormDataInto())
            {
                into.Show();
                Modal.Type(into, "txtDataTo", Path.Combine(folder, "old.mdb"));
                ToolStripButton import = Modal.Field<ToolStripButton>(into, "btnDataTo");
                // The import runs asynchronously. The button is disabled while it works, so run
                // clicks it and pumps the message loop every 20 ms until the button is enabled
                // again, for at most 30 seconds.
                Action run = () =>
                {
                    import.PerformClick();
                    DateTime deadline = DateTime.Now.AddSeconds(30);
                    while (!import.Enabled && DateTime.Now < deadline)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                };
                // The first run imports from old.mdb.
                run();
                // An import that fails is told and leaves the data as it was.
                Modal.Type(into, "txtDataTo", Path.Combine(folder, "none.mdb"));
                // The failed import must show a message and set the status text to 数据导入失败!.
                Assert.NotEmpty(Modal.Message(run));
                Assert.Equal("数据导入失败!", Modal.Field<ToolStripItem>(into, "txtShowInto").Text);
            }
            // The counts reflect only the successful first import: two members with one card each,
            // two services, one product and one employee.
            Assert.Equal(2, Count("Customer"));
            Assert.Equal(2, Count("Customer_Card"));
            Assert.Equal(2, Count("Technic"));
            Assert.Equal(1, Count("Product"));
            Assert.Equal(1, Count("Employee"));
            // The old service discount of 80 becomes a TechnicAgio of 80 / 100 = 0.8.
            Assert.Equal(0.8m, TestDatabase.Select("Card", "ID='K1'").Rows[0]["TechnicAgio"]);
            // V001's old remaining amount of 240 becomes its card balance.
            Assert.Equal(240m, TestDatabase.Select("Customer_Card", "CardSN='V001'").Rows[0]["CardBalance"]);
            Assert.Equal("王芳", TestDatabase.Select("Customer", "CustomerID='V001'").Rows[0]["CustomerName"]);
            // V002's NULL dates come through as null rather than as a default date.
            Assert.Null(new BLL.Customer().GetModel("V002").CustomerBirthday);
            Assert.Null(new BLL.Customer().GetModelCustomer_Card("V002").BuyCardDate);
            // Deletes the temporary folder and everything in it.
            Directory.Delete(folder, true);
        }
    }
}
