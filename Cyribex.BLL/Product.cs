using Cyribex.IDAL;
using Cyribex.DALFactory;

namespace Cyribex.BLL
{
	/// <summary>
	/// 业务逻辑类Product 的摘要说明。
	/// </summary>
	public class Product
	{
		/// <summary>
		/// All product rules, including what an unknown ProductID does, live in the data layer
		/// behind this factory call.
		/// </summary>
		private readonly Cyribex.IDAL.IProduct dal = Cyribex.DALFactory.DataAccess.CreateProduct();
		public Product()
		{}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Product model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Product model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string ProductID)
		{
			
			dal.Delete(ProductID);
		}
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ProductID)
		{
			// Checking Exists before Add is up to the caller; Add itself does no check here.
			return dal.Exists(ProductID);
		}
		#endregion  BasicMethod
	}
}
