/*
 * Business-layer wrapper for employee attendance rows that forwards add, update and delete calls
 * to the factory-created data-access object.
 */
using System;
using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 员工考勤表类型
	/// </summary>
	public class WorkAttendance
	{
		private readonly IWorkAttendance dal=DataAccess.CreateWorkAttendance();
		public WorkAttendance()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.WorkAttendance model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.WorkAttendance model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string EmployeeID,DateTime AttendanceDate)
		{
			// A row is identified by the employee ID together with the attendance date, so both
			// are passed for deletion.
			dal.Delete(EmployeeID,AttendanceDate);
		}
		#endregion  BasicMethod
	}
}
