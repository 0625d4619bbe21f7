/*
 * Holds one attendance record: the employee number and name, the date, a WorkOrder string, start
 * and end times, a state string and the salon name. The date is a DateTime? but the times are
 * strings, so working out hours means parsing the time text and combining it with the date.
 * Nothing here checks EndTime against StartTime or against the times held in WorkTime.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 考勤实体
    /// </summary>
    [Serializable]
    public class WorkAttendance
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WorkAttendance()
        {
        }

        private string _employeeid;
        private string _employeename;
        private DateTime? _businessdate;
        /// <summary>
        /// WorkOrder is a string, the same type as WorkTime.WorkOrder. Only that string is stored
        /// here, not the start and end times from WorkTime.
        /// </summary>
        private string _workorder;
        private string _starttime;
        private string _endtime;
        /// <summary>
        /// State is a string here, unlike the bool? State of Business.
        /// </summary>
        private string _state;
        private string _SalonName;
        /// <summary>
        /// 工号
        /// </summary>
        public string EmployeeID
        {
            set { _employeeid = value; }
            get { return _employeeid; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string EmployeeName
        {
            set { _employeename = value; }
            get { return _employeename; }
        }
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime? BusinessDate
        {
            set { _businessdate = value; }
            get { return _businessdate; }
        }
        /// <summary>
        /// 上班时间段
        /// </summary>
        public string WorkOrder
        {
            set { _workorder = value; }
            get { return _workorder; }
        }
        /// <summary>
        /// 上班时间
        /// </summary>
        public string StartTime
        {
            set { _starttime = value; }
            get { return _starttime; }
        }
        /// <summary>
        /// 下班时间
        /// </summary>
        public string EndTime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            set { _state = value; }
            get { return _state; }
        }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string SalonName
        {
            set { _SalonName = value; }
            get { return _SalonName; }
        }
    }
}
