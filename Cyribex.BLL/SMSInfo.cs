using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 短信记录表类型
	/// </summary>
	public class SMSInfo
	{
		/// <summary>
		/// Each instance builds its own data-access object via the factory. The methods add no
		/// checks.
		/// </summary>
		private readonly ISMSInfo dal=DataAccess.CreateSMSInfo();
		public SMSInfo()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SMSID)
		{
			return dal.Exists(SMSID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public object  Add(Cyribex.Model.SMSInfo model)
		{
			// Passes back the data layer's result for the new row as object.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.SMSInfo model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SMSID)
		{
			
			dal.Delete(SMSID);
		}

	
		#endregion  BasicMethod
	}
}
