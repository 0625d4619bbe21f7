/*
 * Business layer for customers that forwards most calls to data-access objects from DataAccess,
 * one per table, created per instance. Delete is the only method with its own logic: it removes a
 * customer's cards and their service rows before the customer row itself.
 */
using System;
using System.Data;
using Cyribex.Common;
using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 顾客信息类型
	/// </summary>
	public class Customer
	{
		private readonly ICustomer dal=DataAccess.CreateCustomer();
        private readonly ICustomer_Card dalCustomer_Card = DataAccess.CreateCustomer_Card();
        private readonly ICustomer_Card_Technic dalCustomer_Card_Technic = DataAccess.CreateCustomer_Card_Technic();
        private readonly IQuery dalQuery = DataAccess.CreateQuery();
		public Customer()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Customer model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Customer model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string CustomerID)
		{
            // The cards' service counts go with the cards, so a number sold again starts clean.
            foreach (DataRow card in dalQuery.SelectData("CardSN", "Customer_Card", new SqlCondList { new SqlCondition(SqlCompareOper.Equal, "CustomerID", CustomerID, "AND") }.BuildCondition(), "").Rows)
            {
                // Service rows are found through the customer's card numbers, so they must be
                // removed before the Customer_Card rows that list those numbers.
                dalCustomer_Card_Technic.Delete(card["CardSN"].ToString());
            }
            // Quotes are doubled and a null ID becomes an empty string, so the condition stays one
            // SQL literal.
            dalQuery.Delete("Customer_Card", "CustomerID ='" + (CustomerID ?? "").Replace("'", "''") + "'");
			dal.Delete(CustomerID);
		}
        public Cyribex.Model.Customer GetModel(string CustomerID) {
            return dal.GetModel(CustomerID);
        }

        public Cyribex.Model.Customer_Card GetModelCustomer_Card(string CardSN)
        {
            return dalCustomer_Card.GetModel(CardSN);
        }
        /// <summary>
        /// 更新客户卡片
        /// </summary>
        public void UpdateCustomerCard(Cyribex.Model.Customer_Card model)
        {
            dalCustomer_Card.Update(model);
        }
        /// <summary>
        /// 获得近期生日的客户
        /// </summary>
        public DataTable GetBirthdayWake(int dayNum) {
            // dayNum goes to the data layer unchanged, and how the window of days is counted is
            // decided there.
            return dal.GetBirthdayWake(dayNum);
        }
		#endregion  BasicMethod
	}
}
