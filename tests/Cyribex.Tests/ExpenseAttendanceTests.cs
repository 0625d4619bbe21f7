/*
 * Exercises income and expense entry and its detail list, shift setup, clocking in and out, and
 * the attendance detail. Each test runs on a fresh database with admin logged in and two
 * employees, 张三 (E1) and 李四 (E2). Expense enters one record through the entry form and returns the
 * text of the message box it shows. Clock does the same for attendance, ticking grid rows by
 * index. The tests then read the tables or the detail lists.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cyribex.ControlLibrary;
using Cyribex.Face.BaseInfo.Employee;
using Cyribex.Face.Expense;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// 收支管理 and 收支明细; the shifts, clocking in and out, and the attendance detail.
    /// </summary>
    [Collection("Database")]
    public class ExpenseAttendanceTests
    {
        public ExpenseAttendanceTests()
        {
            TestDatabase.CopyBesideProgram(Path.Combine("Config", "DataGridViewStyle"));
            TestDatabase.Fresh();
            // Logs in as admin; saved expense records carry this user name.
            Assert.True(new BLL.UserManage().Verify("admin", ""));
            new BLL.Employee().Add(new Model.Employee { AutoGuid = "e1", EmployeeID = "E1", EmployeeName = "张三", EmployeeType = "发型师", EmployeeBirthday = new DateTime(1990, 1, 1) });
            new BLL.Employee().Add(new Model.Employee { AutoGuid = "e2", EmployeeID = "E2", EmployeeName = "李四", EmployeeType = "助理", EmployeeBirthday = new DateTime(1995, 1, 1) });
        }

        /// <summary>Enters one record in 收支管理 and returns the message it answers with.</summary>
        private static string Expense(string type, string item, string total)
        {
            using (FormExpenseInfo form = new FormExpenseInfo())
            {
                form.Show();
                Modal.Get<ComboBox>(form, "cboType").Text = type;
                // The item name goes into the custom combo's inner box.
                Modal.Field<CustomCombo>(form, "cboSubName").CboCustom.Text = item;
                Modal.Type(form, "txtTotal", total);
                // 保存 shows a message box; its text is returned so callers can tell success from
                // refusal.
                return Modal.Message(() => Modal.Click(form, "保存"));
            }
        }

        /// <summary>Ticks employees in the attendance form and presses its 上班 or 下班 button.</summary>
        private static string Clock(string state, string time, params int[] rows)
        {
            using (FormWorkAttendance form = new FormWorkAttendance("早班", state, time))
            {
                form.Show();
                DataGridView grid = Modal.Get<DataGridView>(form, "dgvEmployee");
                foreach (int row in rows)
                {
                    // Rows follow grid order: in these tests row 0 is E1 and row 1 is E2.
                    grid.Rows[row].Cells["Selected"].Value = true;
                }
                // The button is found by its text, which has a space on each side of 上班 or 下班.
                return Modal.Message(() => Modal.Click(form, " " + state + " "));
            }
        }

        [Fact]
        public void IncomeAndExpenseAreEnteredAndAnEmptyAmountIsRefused()
        {
            Assert.Contains("成功", Expense("收入", "烫染", "200"));
            Assert.Contains("成功", Expense("支出", "水电", "50"));
            // An empty amount brings a message naming 金额 and saves nothing, so two rows remain.
            Assert.Contains("金额", Expense("支出", "水电", ""));
            DataTable rows = TestDatabase.Select("Expense", "");
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal(50m, rows.Select("Type='支出'")[0]["Total"]);
            // The first row, the income entered while admin was logged in, carries that user name.
            Assert.Equal("admin", rows.Rows[0]["UserName"]);
        }

        [Fact]
        public void ExpenseDetailListsWithTotalsEditsAndDeletes()
        {
            Expense("收入", "烫染", "200");
            Expense("支出", "水电", "50");
            using (FormExpenseMx mx = new FormExpenseMx())
            {
                mx.Show();
                TreeQueryControl list = Modal.Field<TreeQueryControl>(mx, "treeQueryControl1");
                // The sum covers both rows whatever their type: 200 + 50 = 250.
                Assert.Equal(250m, Convert.ToDecimal(list.grdDefault.GetSumValue("Total")));
                list.BindingSourceDefault.Position = list.BindingSourceDefault.Find("Type", "支出");
                // Editing the expense to 80 gives 200 + 80 = 280.
                Modal.Answer(Modal.Field<ToolStripButton>(mx, "btnEdit").PerformClick, f => { Modal.Type(f, "txtTotal", "80"); Modal.Click(f, "保存"); });
                Assert.Equal(280m, Convert.ToDecimal(list.grdDefault.GetSumValue("Total")));
                list.BindingSourceDefault.Position = list.BindingSourceDefault.Find("Type", "收入");
                // Deleting the income leaves only the 80 expense.
                Modal.Answer(Modal.Field<ToolStripButton>(mx, "btnDel").PerformClick, box => Modal.Click(box, "OK"));
                Assert.Equal(1, list.grdDefault.Rows.Count);
            }
            Assert.Equal(80m, TestDatabase.Select("Expense", "").Rows.Cast<DataRow>().Single()["Total"]);
        }

        [Fact]
        public void ShiftIsSetUpAndChosen()
        {
            using (FormWorkOrderSelect select = new FormWorkOrderSelect())
            {
                select.Show();
                Modal.Type(select, "txtWorkOrder", "早班");
                Modal.Type(select, "txtStartWorkTime", "09:00");
                Modal.Type(select, "txtEndWorkTime", "18:00");
                // btnAdd stores the shift with its times; the stored end time is checked after the
                // form is closed.
                Modal.Field<ToolStripButton>(select, "btnAdd").PerformClick();
                Modal.Get<ComboBox>(select, "cboWorkState").Text = "下班";
                Modal.Get<Button>(select, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, select.DialogResult);
                Assert.Equal("早班", select.WorkOrder);
                Assert.Equal("下班", select.WorkState);
                // Only the length is compared, so the chosen time has the HH:mm shape of now
                // without depending on the exact minute.
                Assert.Equal(DateTime.Now.ToString("HH:mm").Length, select.WorkTime.Length);
            }
            Assert.Equal("18:00", TestDatabase.Select("WorkTime", "WorkOrder='早班'").Rows[0]["EndWorkTime"]);
        }

        [Fact]
        public void TwoClockInOneClocksOutAndNoneTickedIsRefused()
        {
            // With no rows ticked, the press is refused with a message naming 员工.
            Assert.Contains("员工", Clock("上班", "09:05"));
            Clock("上班", "09:05", 0, 1);
            // Clocking E1 out fills the end time on its clock-in record instead of adding a row,
            // so there are still two records.
            Clock("下班", "18:10", 0);
            DataTable records = TestDatabase.Select("WorkAttendance", "");
            Assert.Equal(2, records.Rows.Count);
            DataRow zhang = records.Select("EmployeeID='E1'")[0];
            Assert.Equal("09:05", zhang["StartTime"]);
            Assert.Equal("18:10", zhang["EndTime"]);
            Assert.Equal("下班", zhang["State"]);
            // E2 never clocked out, so its end time is null.
            Assert.Equal(DBNull.Value, records.Select("EmployeeID='E2'")[0]["EndTime"]);
        }

        [Fact]
        public void AttendanceDetailShowsTheRecordsAndDeletesOne()
        {
            Clock("上班", "09:05", 0, 1);
            using (FormWorkAttendanceMx mx = new FormWorkAttendanceMx())
            {
                mx.Show();
                TreeQueryControl list = Modal.Field<TreeQueryControl>(mx, "treeQueryControl1");
                Assert.Equal(2, list.grdDefault.Rows.Count);
                // Makes E2's record current, so the delete below removes it.
                list.BindingSourceDefault.Position = list.BindingSourceDefault.Find("EmployeeID", "E2");
                Modal.Answer(Modal.Field<ToolStripButton>(mx, "btnDel").PerformClick, box => Modal.Click(box, "OK"));
                Assert.Equal(1, list.grdDefault.Rows.Count);
            }
            Assert.Equal("E1", TestDatabase.Select("WorkAttendance", "").Rows.Cast<DataRow>().Single()["EmployeeID"]);
        }
    }
}
