using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 消费卡片记录表业务类
	/// </summary>
	public class Expense
	{
		/// <summary>
		/// Each instance takes its own data-access object from the factory. Calls forward to it
		/// with no checks of their own.
		/// </summary>
		private readonly IExpense dal=DataAccess.CreateExpense();
		public Expense()
		{}

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Expense model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Expense model)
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
