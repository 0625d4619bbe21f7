/*
 * Business-layer wrapper for periodic deduction records that forwards add, update and delete calls
 * unchanged to the data-access object created by the factory.
 */
using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 定期扣款表类型
	/// </summary>
	public class Deduct
	{
		private readonly IDeduct dal=DataAccess.CreateDeduct();
		public Deduct()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public object  Add(Cyribex.Model.Deduct model)
		{
			// Passes back whatever the data layer returns for the new row, untouched.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Deduct model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int DeductID)
		{
			
			dal.Delete(DeductID);
		}
		#endregion  BasicMethod
	}
}
