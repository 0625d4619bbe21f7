using Cyribex.IDAL;
using Cyribex.DALFactory;

namespace Cyribex.BLL
{
	/// <summary>
	/// 业务逻辑类WorkTime 的摘要说明。
	/// </summary>
	public class WorkTime
	{
		/// <summary>
		/// The data-access object is chosen by the factory once per instance; every method here
		/// only forwards to it.
		/// </summary>
		private readonly Cyribex.IDAL.IWorkTime dal = Cyribex.DALFactory.DataAccess.CreateWorkTime();
		public WorkTime()
		{}
		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public object Add(Cyribex.Model.WorkTime model)
		{
			// Returns whatever the data layer hands back from the insert, unchanged.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.WorkTime model)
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
		#endregion  BasicMethod
	}
}
