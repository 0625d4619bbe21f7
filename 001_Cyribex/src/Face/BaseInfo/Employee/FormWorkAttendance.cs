using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Employee
{
    /// <summary>
    /// 员工考勤（占位窗体，待实现）
    /// </summary>
    public class FormWorkAttendance : Form
    {
        public FormWorkAttendance(string workOrder, string workState, string workTime)
        {
            this.Name = "FormWorkAttendance";
            this.Text = "员工考勤";
        }
    }
}
