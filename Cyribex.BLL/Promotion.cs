/*
 * Business-layer wrapper that exposes only an update of a card promotion record, passing the model
 * straight to the factory-created data-access object.
 */
using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 卡片活动表类型
	/// </summary>
	public class Promotion
	{
		private readonly IPromotion dal=DataAccess.CreatePromotion();
		public Promotion()
		{}
		#region  BasicMethod
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Promotion model)
		{
			dal.Update(model);
		}
		#endregion  BasicMethod
	}
}
