using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 员工资料类型
	/// </summary>
	public class Employee
	{
		/// <summary>
		/// Every call forwards to the factory-made data object without checks of its own.
		/// </summary>
		private readonly IEmployee dal=DataAccess.CreateEmployee();
		public Employee()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string EmployeeID)
		{
			return dal.Exists(EmployeeID);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Employee model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Employee model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string AutoGuid)
		{
            // Deletion is keyed by AutoGuid, not by the EmployeeID that Exists checks.
            dal.Delete(AutoGuid);
		}
		#endregion  BasicMethod
	}
}
