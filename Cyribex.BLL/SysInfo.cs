/*
 * Business-layer wrapper for system-info records. Add, Update and Delete delegate to a
 * factory-created data-access object, and ClearData maps a numeric choice to one of its bulk-clear
 * calls.
 */
using Cyribex.IDAL;
using Cyribex.DALFactory;

namespace Cyribex.BLL
{
	/// <summary>
	/// 业务逻辑类SysInfo 的摘要说明。
	/// </summary>
	public class SysInfo
	{
		private readonly Cyribex.IDAL.ISysInfo dal = Cyribex.DALFactory.DataAccess.CreateSysInfo();
		public SysInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.SysInfo model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.SysInfo model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			dal.Delete(ID);
		}
		public void ClearData(int val)
		{
			// 0 calls ClearMxData, 1 calls ClearCustomerData, and 2 calls ClearAllData. Any other
			// value, e.g. 3 or -1, clears nothing and raises no error.
			switch (val)
			{
                case 0:
                    dal.ClearMxData();
			        break;
			    case 1:
                    dal.ClearCustomerData();
			        break;
				case 2:
                    dal.ClearAllData();
			        break;
				default:
			        break;
			}
		}
		#endregion  BasicMethod
	}
}
