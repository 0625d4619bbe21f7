using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 技师资料类型
	/// </summary>
	public class Technic
	{
		/// <summary>
		/// Every call forwards unchanged to the factory-made data object.
		/// </summary>
		private readonly ITechnic dal=DataAccess.CreateTechnic();
		public Technic()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Technic model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Technic model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string AutoID)
		{
			
			// Deletion is keyed by AutoID, while Exists looks up TechnicID.
			dal.Delete(AutoID);
		}
		/// <summary>
		/// 根据技师卡号检查并返回有无此技师
		/// </summary>
		public bool Exists(string TechnicID)
		{
			return dal.Exists(TechnicID);
		}
		#endregion  BasicMethod
	}
}
