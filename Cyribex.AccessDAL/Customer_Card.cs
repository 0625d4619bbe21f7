/*
 * Reads and writes rows of the Customer_Card table, keyed by CardSN, by building SQL text and
 * running it through OleDbHelper. Add inserts only the non-null properties, Update changes a fixed
 * subset of columns on the row whose CardSN matches, and Delete removes by CardSN. GetModel maps
 * the first matching row back into a model or returns null. Text values go through SafeSql so
 * embedded single quotes are doubled.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;
using Cyribex.Model;
namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Customer_Card
	/// </summary>
	public class Customer_Card:ICustomer_Card
	{
		public Customer_Card()
		{}
		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Customer_Card model)
		{
			// Column names go into strSql1 and values into strSql2 within the same branch, so
			// their positions line up. At least one property must be non-null, or Remove(-1)
			// throws ArgumentOutOfRangeException.
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			if (model.CardSN != null)
			{
				strSql1.Append("CardSN,");
				strSql2.Append("'"+SafeSql(model.CardSN)+"',");
			}
			if (model.CardGuid != null)
			{
				strSql1.Append("CardGuid,");
				strSql2.Append("'"+SafeSql(model.CardGuid)+"',");
			}
			if (model.CardName != null)
			{
				strSql1.Append("CardName,");
				strSql2.Append("'"+SafeSql(model.CardName)+"',");
			}
			if (model.CardBalance != null)
			{
				strSql1.Append("CardBalance,");
				// CardBalance is appended unquoted as a numeric literal.
				strSql2.Append(""+model.CardBalance+",");
			}
			if (model.CustomerID != null)
			{
				strSql1.Append("CustomerID,");
				strSql2.Append("'"+SafeSql(model.CustomerID)+"',");
			}
			if (model.CardPassword != null)
			{
				strSql1.Append("CardPassword,");
				strSql2.Append("'"+SafeSql(model.CardPassword)+"',");
			}
			if (model.CardState != null)
			{
				strSql1.Append("CardState,");
				strSql2.Append("'"+SafeSql(model.CardState)+"',");
			}
			if (model.BuyCardDate != null)
			{
				strSql1.Append("BuyCardDate,");
				strSql2.Append("'"+model.BuyCardDate+"',");
			}
			strSql.Append("insert into Customer_Card(");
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
		public void Update(Cyribex.Model.Customer_Card model)
		{
			StringBuilder strSql=new StringBuilder();
			// Only CardGuid, CardName, CardPassword and BuyCardDate can change here. CardBalance,
			// CustomerID and CardState are never written by this method, even when they are set on
			// the model.
			strSql.Append("update Customer_Card set ");
			if (model.CardGuid != null)
			{
				strSql.Append("CardGuid='"+SafeSql(model.CardGuid)+"',");
			}
			if (model.CardName != null)
			{
				strSql.Append("CardName='"+SafeSql(model.CardName)+"',");
			}
			if (model.CardPassword != null)
			{
				strSql.Append("CardPassword='"+SafeSql(model.CardPassword)+"',");
			}
			if (model.BuyCardDate != null)
			{
				strSql.Append("BuyCardDate='"+model.BuyCardDate+"',");
			}
			// Drops the trailing comma of the last SET clause. If none of the four properties is
			// set there is no comma, n is -1 and Remove throws ArgumentOutOfRangeException.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where CardSN='" + SafeSql(model.CardSN)+ "' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Cyribex.Model.Customer_Card GetModel(string CardSN)
		{
			// The model stays null when no row matches, so callers must check the result before
			// using it.
			Cyribex.Model.Customer_Card model=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select AutoID,CardSN,CardGuid,CardName,CardBalance,CustomerID,CardPassword,CardState,BuyCardDate ");
			strSql.Append(" FROM Customer_Card ");
            strSql.Append(" where CardSN = '" + SafeSql(CardSN) + "'");
			DataTable ds=OleDbHelper .GetDataTable(strSql.ToString());
			// Only the first row is mapped; any further rows with the same CardSN are ignored.
			if(ds.Rows.Count>0)
			{
				model=new Cyribex.Model.Customer_Card();
				// These direct casts need AutoID and CardBalance to hold values; a DBNull in
				// either throws InvalidCastException.
				model.AutoID= (int) ds.Rows[0]["AutoID"];
				// ToString turns a DBNull text column into an empty string rather than null.
				model.CardGuid= ds.Rows[0]["CardGuid"].ToString();
				model.CardName= ds.Rows[0]["CardName"].ToString();
				model.CardSN= ds.Rows[0]["CardSN"].ToString();
				model.CardBalance= (decimal) ds.Rows[0]["CardBalance"];
				model.CustomerID= ds.Rows[0]["CustomerID"].ToString();
				model.CardPassword= ds.Rows[0]["CardPassword"].ToString();
				model.CardState= ds.Rows[0]["CardState"].ToString();
				// The as-cast gives null when the column holds DBNull instead of a date.
				model.BuyCardDate= ds.Rows[0]["BuyCardDate"] as DateTime?;
			}
			return model;
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
        public void Delete(string CardSN)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM Customer_Card ");
            strSql.Append("Where CardSN='" + SafeSql(CardSN) + "'");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		#endregion  BasicMethod

		/// <summary>
		/// Doubles each single quote (' becomes ''), so a quote inside a value does not end its
		/// literal early.
		/// </summary>
		private static string SafeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
