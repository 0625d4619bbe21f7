/*
 * Writes rows of the Business table through OleDbHelper by building SQL text by hand. Add and
 * Update check the model's properties one at a time and emit a column only for those that are
 * non-null. On insert, unset properties leave those columns at their database defaults; on update,
 * those columns stay untouched. Text values go through SafeSql, which doubles single quotes,
 * before being wrapped in quotes, while numeric values are appended bare. Update finds the row by
 * BusinessGuid but Delete finds it by BusinessID, so callers need the key that matches the
 * operation.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;
using Cyribex.Model;
namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Business
	/// </summary>
	public class Business:IBusiness
	{
		public Business()
		{}
		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Business model)
		{
			// Three builders are used: strSql1 collects the column list, strSql2 the matching
			// value list, and strSql the final statement. The two lists stay aligned because each
			// property appends to both inside the same branch.
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			// Each column name and each value is followed by a comma, and only the last comma of
			// each list is trimmed once every property has been checked.
			if (model.BusinessGuid != null)
			{
				strSql1.Append("BusinessGuid,");
				strSql2.Append("'"+SafeSql(model.BusinessGuid)+"',");
			}
			if (model.BusinessID != null)
			{
				strSql1.Append("BusinessID,");
				// Numeric properties go in without quotes, so a BusinessID of 42 adds the literal
				// 42 followed by a comma.
				strSql2.Append(""+model.BusinessID+",");
			}
			if (model.HandNum != null)
			{
				strSql1.Append("HandNum,");
				strSql2.Append("'"+SafeSql(model.HandNum)+"',");
			}
			if (model.UserID != null)
			{
				strSql1.Append("UserID,");
				strSql2.Append("'"+model.UserID+"',");
			}
			if (model.UserName != null)
			{
				strSql1.Append("UserName,");
				strSql2.Append("'"+SafeSql(model.UserName)+"',");
			}
			if (model.BusinessDate != null)
			{
				strSql1.Append("BusinessDate,");
				strSql2.Append("'"+model.BusinessDate+"',");
			}
			if (model.BusinessTime != null)
			{
				strSql1.Append("BusinessTime,");
				strSql2.Append("'"+SafeSql(model.BusinessTime)+"',");
			}
			if (model.CustomerID != null)
			{
				strSql1.Append("CustomerID,");
				strSql2.Append("'"+SafeSql(model.CustomerID)+"',");
			}
			if (model.CustomerType != null)
			{
				strSql1.Append("CustomerType,");
				strSql2.Append("'"+SafeSql(model.CustomerType)+"',");
			}
			if (model.CardSN != null)
			{
				strSql1.Append("CardSN,");
				strSql2.Append("'"+SafeSql(model.CardSN)+"',");
			}
			if (model.Totals != null)
			{
				strSql1.Append("Totals,");
				strSql2.Append(""+model.Totals+",");
			}
			if (model.PayCash != null)
			{
				strSql1.Append("PayCash,");
				strSql2.Append(""+model.PayCash+",");
			}
			if (model.PayVisa != null)
			{
				strSql1.Append("PayVisa,");
				strSql2.Append(""+model.PayVisa+",");
			}
			if (model.PayGift != null)
			{
				strSql1.Append("PayGift,");
				strSql2.Append(""+model.PayGift+",");
			}
			if (model.KeepAccounts != null)
			{
				strSql1.Append("KeepAccounts,");
				strSql2.Append(""+model.KeepAccounts+",");
			}
			if (model.PayCard != null)
			{
				strSql1.Append("PayCard,");
				strSql2.Append(""+model.PayCard+",");
			}
			if (model.TechnicSale != null)
			{
				strSql1.Append("TechnicSale,");
				strSql2.Append(""+model.TechnicSale+",");
			}
			if (model.ProductSale != null)
			{
				strSql1.Append("ProductSale,");
				strSql2.Append(""+model.ProductSale+",");
			}
			if (model.CardSale != null)
			{
				strSql1.Append("CardSale,");
				strSql2.Append(""+model.CardSale+",");
			}
			if (model.CardStore != null)
			{
				strSql1.Append("CardStore,");
				strSql2.Append(""+model.CardStore+",");
			}
			if (model.State != null)
			{
				strSql1.Append("State,");
				strSql2.Append("'"+model.State+"',");
			}
			if (model.SalonName != null)
			{
				strSql1.Append("SalonName,");
				strSql2.Append("'"+SafeSql(model.SalonName)+"',");
			}
			if (model.Remark != null)
			{
				strSql1.Append("Remark,");
				strSql2.Append("'"+SafeSql(model.Remark)+"',");
			}
			if (model.Promotion != null)
			{
				strSql1.Append("Promotion,");
				strSql2.Append("'"+SafeSql(model.Promotion)+"',");
			}
			if (model.StoreAmount != null)
			{
				strSql1.Append("StoreAmount,");
				strSql2.Append("'"+model.StoreAmount+"',");
			}
			if (model.RemoveOdd != null)
			{
				strSql1.Append("RemoveOdd,");
				strSql2.Append("'"+model.RemoveOdd+"',");
			}
			// At least one property must be non-null. With both lists empty, Length-1 is -1 and
			// Remove throws ArgumentOutOfRangeException before any SQL runs.
			strSql.Append("insert into Business(");
			// Remove(Length-1) cuts off just the trailing comma: the column list "HandNum,Totals,"
			// becomes "HandNum,Totals".
			strSql.Append(strSql1.ToString().Remove(strSql1.Length-1));
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(strSql2.ToString().Remove(strSql2.Length-1));
			strSql.Append(")");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Business model)
		{
			StringBuilder strSql=new StringBuilder();
			// BusinessGuid is absent from the SET list because it is the key in the WHERE clause,
			// so it cannot be changed through this method.
			strSql.Append("update Business set ");
			if (model.HandNum != null)
			{
				strSql.Append("HandNum='"+SafeSql(model.HandNum)+"',");
			}
			if (model.UserID != null)
			{
				strSql.Append("UserID='"+model.UserID+"',");
			}
			if (model.UserName != null)
			{
				strSql.Append("UserName='"+SafeSql(model.UserName)+"',");
			}
			if (model.BusinessDate != null)
			{
				strSql.Append("BusinessDate='"+model.BusinessDate+"',");
			}
			if (model.BusinessTime != null)
			{
				strSql.Append("BusinessTime='"+SafeSql(model.BusinessTime)+"',");
			}
			if (model.CustomerID != null)
			{
				strSql.Append("CustomerID='"+SafeSql(model.CustomerID)+"',");
			}
			if (model.CustomerType != null)
			{
				strSql.Append("CustomerType='"+SafeSql(model.CustomerType)+"',");
			}
			if (model.CardSN != null)
			{
				strSql.Append("CardSN='"+SafeSql(model.CardSN)+"',");
			}
			if (model.Totals != null)
			{
				strSql.Append("Totals="+model.Totals+",");
			}
			if (model.PayCash != null)
			{
				strSql.Append("PayCash="+model.PayCash+",");
			}
			if (model.PayVisa != null)
			{
				strSql.Append("PayVisa="+model.PayVisa+",");
			}
			if (model.PayGift != null)
			{
				strSql.Append("PayGift="+model.PayGift+",");
			}
			if (model.KeepAccounts != null)
			{
				strSql.Append("KeepAccounts="+model.KeepAccounts+",");
			}
			if (model.PayCard != null)
			{
				strSql.Append("PayCard="+model.PayCard+",");
			}
			if (model.TechnicSale != null)
			{
				strSql.Append("TechnicSale="+model.TechnicSale+",");
			}
			if (model.ProductSale != null)
			{
				strSql.Append("ProductSale="+model.ProductSale+",");
			}
			if (model.CardSale != null)
			{
				strSql.Append("CardSale="+model.CardSale+",");
			}
			if (model.CardStore != null)
			{
				strSql.Append("CardStore="+model.CardStore+",");
			}
			if (model.State != null)
			{
				strSql.Append("State="+model.State+",");
			}
			if (model.Remark != null)
			{
				strSql.Append("Remark='"+SafeSql(model.Remark)+"',");
			}
			if (model.Promotion != null)
			{
				strSql.Append("Promotion='"+SafeSql(model.Promotion)+"',");
			}
			if (model.StoreAmount != null)
			{
				strSql.Append("StoreAmount='"+model.StoreAmount+"',");
			}
			if (model.RemoveOdd != null)
			{
				strSql.Append("RemoveOdd='"+model.RemoveOdd+"',");
			}
			// Every SET clause ends with a comma, so the last comma in the text is that trailing
			// one, even if a quoted value holds commas earlier. With no property set there is no
			// comma, n is -1 and Remove throws ArgumentOutOfRangeException.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			// Rows are matched on BusinessGuid alone, so every row sharing that Guid receives the
			// same changes.
			strSql.Append(" where BusinessGuid='" + SafeSql(model.BusinessGuid)+ "' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int BusinessID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Business ");
			// The integer is formatted straight into the text, and every row with that BusinessID
			// is deleted; BusinessGuid plays no part here.
			strSql.Append(" where BusinessID="+ BusinessID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		#endregion  BasicMethod

		/// <summary>
		/// Doubles each single quote so that O'Neil becomes O''Neil and stays inside its quoted
		/// literal; a null value passes through as null.
		/// </summary>
		private static string SafeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
