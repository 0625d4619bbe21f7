using System.Data;
using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 实际会员可使用的卡片包含项目
	/// </summary>
	public class Card_Technic
	{
		private readonly ICard_Technic dal=DataAccess.CreateCard_Technic();
		public Card_Technic()
		{}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string autoGuid)
        {
            return dal.Exists(autoGuid);
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Card_Technic model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Card_Technic model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string CardGuid)
		{
			dal.Delete(CardGuid);
		}
		/// <summary>
        /// 更新表 通用方法
		/// </summary>
        public void UpdateTable(DataTable dt)
		{
            dal.UpdateTable(dt);
		}

		#endregion  BasicMethod
	}
}
