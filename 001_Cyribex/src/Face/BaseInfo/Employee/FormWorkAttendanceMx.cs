using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Employee
{
    /// <summary>
    /// 员工考勤明细（占位窗体，待实现）
    /// </summary>
    public class FormWorkAttendanceMx : Form
    {
        public FormWorkAttendanceMx()
        {
            this.Name = "FormWorkAttendanceMx";
            this.Text = "员工考勤明细";
        }
    }
}
