/*
 * Drives the SMS forms on a fresh database: saving the serial number into the configuration file,
 * adding, editing and deleting templates in a grid, sending a template to chosen customers, and
 * recharging. The constructor blanks the SMSSn setting, deletes SmsCom.Outbox and clears
 * SmsCom.Paid, so sends write only to an empty outbox and a recharge is not paid. Message boxes
 * are read and answered through Modal.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.Face.SMS;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// 短信设置 with its recharge, 短信模板 and 发送短信, over the SMS gateway stand-in's outbox.
    /// </summary>
    [Collection("Database")]
    public class SmsTests
    {
        public SmsTests()
        {
            TestDatabase.Fresh();
            ConfigHelper.SetConfiguration("SMSSn", "", ConfigHelper.ConfigPath());
            // Each accepted message appears as a line of this file, so the file must start absent.
            File.Delete(SmsCom.Outbox);
            SmsCom.Paid = false;
        }

        [Fact]
        public void SerialIsSavedIntoTheConfigurationAndReadBack()
        {
            using (FormManageSMS form = new FormManageSMS())
            {
                form.Show();
                Modal.Type(form, "txtSMSSn", "SN-0001");
                // Saving shows a message box, which Modal.Message answers so the click can return.
                Modal.Message(Modal.Field<ToolStripButton>(form, "btnSave").PerformClick);
            }
            using (FormManageSMS again = new FormManageSMS())
            {
                Assert.Equal("SN-0001", Modal.Get<TextBox>(again, "txtSMSSn").Text);
            }
            // The serial is written into the configuration file itself, not only kept by the form.
            Assert.Contains("SN-0001", File.ReadAllText(ConfigHelper.ConfigPath()));
        }

        [Fact]
        public void TemplatesAreAddedEditedAndDeleted()
        {
            using (FormSMSView view = new FormSMSView())
            {
                view.Show();
                DataGridView grid = Modal.Get<DataGridView>(view, "dgvSMSInfo");
                foreach (string[] template in new[] { new[] { "生日祝福", "祝您生日快乐！" }, new[] { "节日问候", "新年快乐！" } })
                {
                    Modal.Type(view, "txtSType", template[0]);
                    Modal.Type(view, "txtSInfo", template[1]);
                    Modal.Field<ToolStripButton>(view, "btnAdd").PerformClick();
                }
                Assert.Equal(2, grid.Rows.Count);
                // The current cell picks which template btnEdit and btnDel act on: the first is
                // edited, the second deleted.
                grid.CurrentCell = grid.Rows[0].Cells["SType"];
                Modal.Type(view, "txtSInfo", "祝您生日快乐，凭此短信享八折！");
                Modal.Field<ToolStripButton>(view, "btnEdit").PerformClick();
                grid.CurrentCell = grid.Rows[1].Cells["SType"];
                // Deleting asks for confirmation; answering OK removes the row.
                Modal.Answer(Modal.Field<ToolStripButton>(view, "btnDel").PerformClick, box => Modal.Click(box, "OK"));
                Assert.Equal(1, grid.Rows.Count);
            }
            Assert.Equal("祝您生日快乐，凭此短信享八折！", TestDatabase.Select("SMSInfo", "").Rows.Cast<System.Data.DataRow>().Single()["SInfo"]);
        }

        [Fact]
        public void TemplateSentToTwoCustomersLandsTwiceAndMissingSerialOrRecipientIsRefused()
        {
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c1", CustomerName = "王芳", CustomerMobilePhone = "13800000001", CustomerBirthday = new DateTime(1990, 1, 1) });
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c2", CustomerName = "李强", CustomerMobilePhone = "13900000002", CustomerBirthday = new DateTime(1990, 1, 1) });
            new BLL.Customer().Add(new Model.Customer { CustomerID = "c3", CustomerName = "赵六", CustomerMobilePhone = "13700000003", CustomerBirthday = new DateTime(1990, 1, 1) });
            new BLL.SMSInfo().Add(new Model.SMSInfo { SType = "节日问候", SInfo = "新年快乐！" });
            // Only two of the three customers' numbers are passed, so the third is never a
            // recipient.
            using (FormSendSMS send = new FormSendSMS(new[] { "13800000001", "13900000002" }))
            {
                send.Show();
                Modal.Get<ComboBox>(send, "cboTemplate").SelectedIndex = 0;
                ToolStripButton button = Modal.Field<ToolStripButton>(send, "btnSend");
                // With SMSSn blank the send is refused with a message about the serial (序列号).
                Assert.Contains("序列号", Modal.Message(button.PerformClick));
                ConfigHelper.SetConfiguration("SMSSn", "SN-0001", ConfigHelper.ConfigPath());
                Assert.Contains("已发送 2 条", Modal.Message(button.PerformClick));
                DataGridView grid = Modal.Get<DataGridView>(send, "dgvCustomer");
                // Clearing every Selected cell leaves no recipient, and the third send is refused
                // with a message about customers.
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Cells["Selected"].Value = false;
                }
                Assert.Contains("顾客", Modal.Message(button.PerformClick));
            }
            string[] outbox = File.ReadAllLines(SmsCom.Outbox);
            // Two lines show the refused sends wrote nothing and the accepted one wrote one line
            // per number, each carrying the template text and the serial.
            Assert.Equal(2, outbox.Length);
            Assert.Contains(outbox, l => l.Contains("13800000001") && l.Contains("新年快乐！") && l.Contains("SN-0001"));
            Assert.Contains(outbox, l => l.Contains("13900000002"));
        }

        [Fact]
        public void UnpaidRechargeFailsAndAnEmptyCardIsRefused()
        {
            ConfigHelper.SetConfiguration("SMSSn", "SN-0001", ConfigHelper.ConfigPath());
            using (FormManageSMS manage = new FormManageSMS())
            {
                manage.Show();
                string[] messages = new string[2];
                // The recharge dialog stays open between the two saves; each save's message box is
                // answered by a nested Modal.Message before the dialog is closed.
                Modal.Answer(Modal.Field<ToolStripButton>(manage, "btnStore").PerformClick, store =>
                {
                    Modal.Type(store, "textBoxFillCardSn", "CZ001");
                    Modal.Type(store, "textBoxFillCardPwd", "888888");
                    messages[0] = Modal.Message(() => Modal.Click(store, "保存"));
                    Modal.Type(store, "textBoxFillCardSn", "");
                    messages[1] = Modal.Message(() => Modal.Click(store, "保存"));
                    store.Close();
                });
                // With SmsCom.Paid false, a complete card number and password still fail.
                Assert.Equal("失败", messages[0]);
                Assert.Equal("卡号或密码为空或无效", messages[1]);
            }
        }
    }
}
