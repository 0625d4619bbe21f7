/*
 * Checks the staff data classes against a database that each test starts empty: piece-rate
 * deductions, attendance records and shift times. Each test adds rows through a BLL class, changes
 * and deletes them through the same class, and then reads the table back through
 * TestDatabase.Select or Query.Count. Because the tests share the "Database" collection, they
 * never run at the same time as other tests that delete and rebuild the same database file.
 */
using System;
using System.Data;
using Cyribex.BLL;
using Xunit;

namespace Cyribex.Tests
{
    [Collection("Database")]
    public class StaffTests
    {
        [Fact]
        public void CommissionAddReturnsTheNewIdThenUpdateAndDelete()
        {
            // Fresh deletes the database file, so the row counts below start from nothing. The
            // final count of 1 depends on that.
            TestDatabase.Fresh();
            Deduct bll = new Deduct();
            // Add returns the new key as an object, which is converted to int here. The second Add
            // sets only the identifying fields, leaving the rest at their defaults.
            int first = Convert.ToInt32(bll.Add(new Model.Deduct { IGuid = "tg", IName = "剪发", WorkPost = "发型师", DeductMode = "按比例", Designate = 0.3m, Rotate = 0.2m, Cost = 0m, IDefault = 1m }));
            int second = Convert.ToInt32(bll.Add(new Model.Deduct { IGuid = "tg", IName = "剪发", WorkPost = "助理" }));
            // Keys are handed out in sequence. If the first row gets 1, the second must get 2.
            Assert.Equal(first + 1, second);
            // The update carries only the key and a new Designate. The test checks only that 0.3
            // became 0.35 for that row.
            bll.Update(new Model.Deduct { DeductID = first, Designate = 0.35m });
            Assert.Equal(0.35m, TestDatabase.Select("Deduct", "DeductID=" + first).Rows[0]["Designate"]);
            bll.Delete(second);
            Assert.Equal(1, new Query().Count("Deduct", ""));
        }

        [Fact]
        public void AttendanceIsUpdatedAndDeletedByEmployeeAndDate()
        {
            TestDatabase.Fresh();
            WorkAttendance bll = new WorkAttendance();
            DateTime today = DateTime.Today;
            bll.Add(new Model.WorkAttendance { EmployeeID = "001", EmployeeName = "张三", BusinessDate = today, WorkOrder = "早班", StartTime = "09:00", State = "上班", SalonName = "总店" });
            // A second row for the same employee, dated yesterday, shows that Update and Delete
            // match on employee and date together, not on employee alone.
            bll.Add(new Model.WorkAttendance { EmployeeID = "001", EmployeeName = "张三", BusinessDate = today.AddDays(-1), WorkOrder = "早班", StartTime = "09:00", State = "上班" });
            bll.Update(new Model.WorkAttendance { EmployeeID = "001", BusinessDate = today, EndTime = "18:00", State = "下班" });
            // The row is found by the EndTime it was just given, which proves the update reached
            // today's row and not yesterday's.
            DataRow row = TestDatabase.Select("WorkAttendance", "EmployeeID='001' AND EndTime='18:00'").Rows[0];
            Assert.Equal(today, row["BusinessDate"]);
            Assert.Equal("下班", row["State"]);
            bll.Delete("001", today);
            DataTable left = TestDatabase.Select("WorkAttendance", "");
            Assert.Equal(1, left.Rows.Count);
            // The only row left is yesterday's, so Delete("001", today) removed exactly one
            // record.
            Assert.Equal(today.AddDays(-1), left.Rows[0]["BusinessDate"]);
        }

        [Fact]
        public void WorkTimeAddUpdateDelete()
        {
            TestDatabase.Fresh();
            WorkTime bll = new WorkTime();
            int id = Convert.ToInt32(bll.Add(new Model.WorkTime { WorkOrder = "早班", StartWorkTime = "09:00", EndWorkTime = "17:00" }));
            bll.Update(new Model.WorkTime { ID = id, WorkOrder = "早班", StartWorkTime = "08:30", EndWorkTime = "17:00" });
            Assert.Equal("08:30", TestDatabase.Select("WorkTime", "ID=" + id).Rows[0]["StartWorkTime"]);
            bll.Delete(id);
            // Update changed StartWorkTime from 09:00 to 08:30 in place, and after Delete the
            // table is empty again.
            Assert.Equal(0, new Query().Count("WorkTime", ""));
        }
    }
}
