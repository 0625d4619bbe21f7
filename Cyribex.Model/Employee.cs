/*
 * Holds one employee record as a serializable set of properties, each a plain get and set over its
 * own private field. It carries two identifiers: IEmployee.Exists takes an employeeID string,
 * while Delete takes AutoGuid, so code that deletes must have AutoGuid filled, not only
 * EmployeeID.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 实体类Employee：员工资料
    /// </summary>
    [Serializable]
    public class Employee
    {
        /// <summary>
        /// Leaves every field null, AutoGuid included; nothing here generates the guid.
        /// </summary>
        public Employee()
        {
        }
        private string _autoguid;
        private string _employeeid;
        private string _employeename;
        private string _employeesex;
        /// <summary>
        /// The only nullable value field; the rest are strings, so an unset birthday is null rather
        /// than a default date.
        /// </summary>
        private DateTime? _employeebirthday;
        /// <summary>
        /// EmployeeType is a free string; no set of allowed values is kept here.
        /// </summary>
        private string _employeetype;
        private string _employeephone;
        private string _employeemobilephone;
        private string _employeeemail;
        private string _employeeaddress;
        private string _employeeremark;
        public string AutoGuid
        {
            get { return _autoguid; }
            set { _autoguid = value; }
        }
        public string EmployeeID
        {
            get { return _employeeid; }
            set { _employeeid = value; }
        }
        public string EmployeeName
        {
            get { return _employeename; }
            set { _employeename = value; }
        }
        public string EmployeeSex
        {
            get { return _employeesex; }
            set { _employeesex = value; }
        }
        public DateTime? EmployeeBirthday
        {
            get { return _employeebirthday; }
            set { _employeebirthday = value; }
        }
        public string EmployeeType
        {
            get { return _employeetype; }
            set { _employeetype = value; }
        }
        public string EmployeePhone
        {
            get { return _employeephone; }
            set { _employeephone = value; }
        }
        public string EmployeeMobilePhone
        {
            get { return _employeemobilephone; }
            set { _employeemobilephone = value; }
        }
        public string EmployeeEmail
        {
            get { return _employeeemail; }
            set { _employeeemail = value; }
        }
        public string EmployeeAddress
        {
            get { return _employeeaddress; }
            set { _employeeaddress = value; }
        }
        public string EmployeeRemark
        {
            get { return _employeeremark; }
            set { _employeeremark = value; }
        }
    }
}
