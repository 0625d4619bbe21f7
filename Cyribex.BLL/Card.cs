/*
 * Business-layer wrapper for card records. Existence checks, inserts, updates and deletes go to a
 * data-access object from the factory. GetModel instead runs its own query through Query and maps
 * the first matching row into a Card model.
 */
using System;
using System.Data;
using Cyribex.IDAL;
using Cyribex.DALFactory;

namespace Cyribex.BLL
{
	/// <summary>
	/// 业务逻辑类Card 的摘要说明。
	/// </summary>
	public class Card
	{
		/// <summary>
		/// Created by the factory for each Card instance; every method except GetModel delegates to
		/// it.
		/// </summary>
		private readonly Cyribex.IDAL.ICard dal = Cyribex.DALFactory.DataAccess.CreateCard();
		public Card()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string IGuid)
		{
			return dal.Exists(IGuid);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Card model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Card model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string IGuid)
		{
			
			dal.Delete(IGuid);
		}

        public Cyribex.Model.Card GetModel(string CardGuid)
		{
			Query query = new Query();
			Cyribex.Model.Card model = null;
            // A null key becomes an empty string, and each single quote is doubled so the key
            // stays inside the SQL literal, e.g. O'Neil becomes O''Neil.
            DataTable dt = query.SelectData("*", "Card", "IGuid = '" + (CardGuid ?? "").Replace("'", "''") + "'", "");
            // With no match the method returns null; with several matches only the first row is
            // read.
            if (dt.Rows.Count > 0)
			{
				model = new Cyribex.Model.Card();
				// ToString turns a DBNull text column into an empty string.
				model.ID=dt.Rows[0]["ID"].ToString();
				model.Name=dt.Rows[0]["Name"].ToString();
				model.Jm=dt.Rows[0]["Jm"].ToString();
                model.Type = dt.Rows[0]["Type"].ToString();
			    // Each unboxing cast needs the column's stored type to match exactly.
			    model.ProductAgio=(decimal?)dt.Rows[0]["ProductAgio"];
				model.TechnicAgio=(decimal?)dt.Rows[0]["TechnicAgio"];
				model.Fund=(decimal?)dt.Rows[0]["Fund"];
				model.TimeLimit=(int?)dt.Rows[0]["TimeLimit"];
				model.Price=(decimal?)dt.Rows[0]["Price"];
                model.Remark = dt.Rows[0]["Remark"].ToString();
                model.IGuid = dt.Rows[0]["IGuid"].ToString();
			}
			return model;
		}
		#endregion  BasicMethod
	}
}
