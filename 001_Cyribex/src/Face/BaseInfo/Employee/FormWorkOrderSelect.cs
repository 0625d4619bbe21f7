using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Employee
{
    /// <summary>
    /// 员工考勤（占位窗体，待实现）
    /// </summary>
    public class FormWorkOrderSelect : Form
    {
        /// <summary>班次</summary>
        public string WorkOrder { get; set; }
        /// <summary>上班或下班</summary>
        public string WorkState { get; set; }
        /// <summary>时间</summary>
        public string WorkTime { get; set; }

        public FormWorkOrderSelect()
        {
            this.Name = "FormWorkOrderSelect";
            this.Text = "员工考勤";
        }
    }
}
