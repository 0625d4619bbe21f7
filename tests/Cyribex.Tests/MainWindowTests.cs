/*
 * Builds the sign-in form and the main window on a fresh database: signing in sets the current
 * user, named rights switch off menu and toolbar items, the tab manager reuses forms by name, and
 * closing the window writes a dated backup. Network mode is read from a copied configuration in a
 * separate AppDomain, where it hides backup and restore.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.Face;
using Cyribex.MdiFormLibrary;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// Builds the main window as the program does after sign-in; needs a display (xvfb-run).
    /// </summary>
    [Collection("Database")]
    public class MainWindowTests
    {
        /// <summary>
        /// A private field declared on a base class is not returned by this lookup; Modal.Field
        /// walks the base types for that case.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void LoginSignsInTheOperator()
        {
            TestDatabase.Fresh();
            using (FormLogin login = new FormLogin())
            {
                login.Show();
                // Only the user name is filled; admin signs in with an empty password, as a fresh
                // database has it.
                login.Controls["txtUserName"].Text = "admin";
                ((Button)login.Controls["btnLogin"]).PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            Assert.Equal("admin", BLL.UserManage.CurrentUser.UserName);
        }

        [Fact]
        public void RightsDisableNamedMenuAndToolbarItemsAndCloseWritesTheBackup()
        {
            TestDatabase.Fresh();
            BLL.UserManage users = new BLL.UserManage();
            // The stored password is the empty string's hash code as text, which Verify accepts
            // for an empty entry, as the next assert shows; UserRights names 卡片资料 and 收支管理, the
            // areas expected to be switched off below.
            users.Add(new Model.UserManage { UserName = "小李", UserPassword = "".GetHashCode().ToString(), UserRights = "卡片资料，收支管理", Manage = false });
            Assert.True(users.Verify("小李", ""));
            string backup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup", "Mr_Data" + DateTime.Now.ToString("yyyyMMdd") + ".mdb");
            // Deleting today's backup first makes its presence after main.Close() prove that
            // closing wrote it.
            File.Delete(backup);

            FormMain main = new FormMain();
            Assert.EndsWith("(单机模式)", main.Text);
            Assert.False(Field<ToolStripMenuItem>(main, "卡片资料ToolStripMenuItem").Enabled);
            Assert.True(Field<ToolStripMenuItem>(main, "服务项目ToolStripMenuItem").Enabled);
            Assert.False(Field<ToolStripItem>(main, "btnExpense").Enabled);
            Assert.True(Field<ToolStripItem>(main, "btnReport").Enabled);
            Assert.True(Field<ToolStripMenuItem>(main, "数据备份ToolStripMenuItem").Available);

            main.Show();
            // A form asked for again is found by its name, and a form that closes itself takes
            // its own tab away, not the active one.
            MdiManager tabs = Field<MdiManager>(main, "mdiManager1");
            BaseForm first = new BaseForm { Name = "A", Text = "A" };
            BaseForm second = new BaseForm { Name = "B", Text = "B" };
            tabs.AddForm(first);
            tabs.AddForm(second);
            tabs.AddForm(new BaseForm { Name = "A", Text = "A2" });
            Assert.Same(first, tabs.ActiveForm());
            // second closes while first is the active tab; among their owners in TabForms only
            // first must remain.
            second.Close();
            Assert.Equal(new object[] { first }, tabs.TabForms.Cast<TabForm>().Select(t => t.OwnerForm).Where(f => f == first || f == second));
            main.Close();
            Assert.True(File.Exists(backup));
        }

        [Fact]
        public void NetworkModeHidesBackupRestoreAndClearButAManagerSeesClear()
        {
            // The configuration is copied to a unique temporary file and set to Mode=Net there,
            // leaving the program's own file unchanged for other tests.
            string config = Path.Combine(Path.GetTempPath(), "cyribex-net-" + Guid.NewGuid().ToString("N") + ".config");
            File.Copy(ConfigHelper.ConfigPath(), config);
            ConfigHelper.SetConfiguration("Mode", "Net", config);
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            // A new AppDomain is needed because its ConfigurationFile is fixed when the domain is
            // created.
            AppDomain domain = AppDomain.CreateDomain("net", null, setup);
            try
            {
                NetModeProbe probe = (NetModeProbe)domain.CreateInstanceAndUnwrap(typeof(NetModeProbe).Assembly.FullName, typeof(NetModeProbe).FullName);
                Assert.Equal("(网络模式) 数据备份=False 数据恢复=False U盘备份=False 数据清除=True", probe.Menus());
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }
    }

    /// <summary>Signs in the manager and reads the main window's menus in a domain set to network mode.</summary>
    public class NetModeProbe : MarshalByRefObject
    {
        /// <summary>
        /// Runs inside the network-mode domain and returns the title from its opening parenthesis
        /// plus four Available flags as True or False, so one string crosses the domain boundary.
        /// </summary>
        public string Menus()
        {
            TestDatabase.Fresh();
            Assert.True(new BLL.UserManage().Verify("admin", ""));
            using (FormMain main = new FormMain())
            {
                Func<string, bool> available = name => ((ToolStripItem)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Available;
                return main.Text.Substring(main.Text.IndexOf('(')) + " 数据备份=" + available("数据备份ToolStripMenuItem") + " 数据恢复=" + available("数据恢复ToolStripMenuItem")
                    + " U盘备份=" + available("btnUdiskBackup") + " 数据清除=" + available("数据清除ToolStripMenuItem");
            }
        }
    }
}
