/*
 * Builds literal SQL text for the Customer_Card_Technic table from a model object and runs it
 * through OleDbHelper.ExecuteSql. Add fills a column list and a matching value list side by side
 * and wraps them in an insert statement. Delete removes rows by card number. Text values pass
 * through SafeSql before being placed inside single quotes.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;//Please add references
using Cyribex.Model;


namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Customer_Card_Technic
	/// </summary>
	public class Customer_Card_Technic:ICustomer_Card_Technic
	{
		public Customer_Card_Technic()
		{}
		#region  BasicMethod

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SafeSql(string value)
		{
			// Doubles each single quote so the value stays inside its quoted literal; for example
			// O'Neil becomes O''Neil. A null input is returned as null, which concatenates as an
			// empty string.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Customer_Card_Technic model)
		{
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Only non-null fields are inserted. The numeric counts and price are unquoted and
            // formatted by the current culture. With all fields null, Remove(-1) throws.
            if (model.CardSN != null)
            {
                // Each branch appends one column name and its value, both with a trailing comma,
                // so the two lists keep the same order and length.
                strSql1.Append("CardSN,");
                strSql2.Append("'" + SafeSql(model.CardSN) + "',");
            }
            if (model.CardName != null)
            {
                strSql1.Append("CardName,");
                strSql2.Append("'" + SafeSql(model.CardName) + "',");
            }
            if (model.IGuid != null)
            {
                strSql1.Append("IGuid,");
                strSql2.Append("'" + SafeSql(model.IGuid) + "',");
            }
            if (model.TechnicID != null)
            {
                strSql1.Append("TechnicID,");
                strSql2.Append("'" + SafeSql(model.TechnicID) + "',");
            }
            if (model.TechnicName != null)
            {
                strSql1.Append("TechnicName,");
                strSql2.Append("'" + SafeSql(model.TechnicName) + "',");
            }
            if (model.TechnicBuyNum != null)
            {
                strSql1.Append("TechnicBuyNum,");
                strSql2.Append("" + model.TechnicBuyNum + ",");
            }
            if (model.AveragePrice != null)
            {
                strSql1.Append("AveragePrice,");
                strSql2.Append("" + model.AveragePrice + ",");
            }
            if (model.TechnicSpareNum != null)
            {
                strSql1.Append("TechnicSpareNum,");
                strSql2.Append("" + model.TechnicSpareNum + ",");
            }
			strSql.Append("insert into Customer_Card_Technic(");
            // Remove drops only the final trailing comma. With only CardSN "A1" and TechnicBuyNum
            // 3 set, the lists become "CardSN,TechnicBuyNum" and "'A1',3", giving insert into
            // Customer_Card_Technic(CardSN,TechnicBuyNum) values ('A1',3).
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");

			OleDbHelper.ExecuteSql(strSql.ToString());
		}	
	

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string CardSN)
		{
			
			// Deletes every technic row on the card, since the match is on CardSN alone.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM Customer_Card_Technic ");
			// A null CardSN becomes an empty literal here, giving CardSN=''.
			strSql.Append("Where CardSN='"+SafeSql(CardSN)+"'");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		

		#endregion  BasicMethod
	}
}
