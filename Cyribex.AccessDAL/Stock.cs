/*
 * Keeps per-salon product quantities in the Stock table, where a row is identified by the pair
 * SalonName and ProductID. Exists checks that pair, Add inserts a row from the non-null
 * properties, Update shifts the quantity by a delta, and Delete removes the pair's row. An UPDATE
 * that matches no row changes nothing, so a pair that does not exist yet has to be created with
 * Add.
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
	/// 数据访问类:Stock
	/// </summary>
	public class Stock:IStock
	{
		public Stock()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SalonName,string ProductID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Stock");
            // Both parts of the key must match, so the same ProductID under another salon is a
            // separate row.
            strSql.Append(" where SalonName='" + SafeSql(SalonName) + "' and ProductID='" + SafeSql(ProductID) + "' ");
			object obj = OleDbHelper.GetSingle(strSql.ToString());
			int cmdresult;
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			if (cmdresult == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Stock model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			if (model.SalonName != null)
			{
				strSql1.Append("SalonName,");
				strSql2.Append("'"+SafeSql(model.SalonName)+"',");
			}
			if (model.ProductID != null)
			{
				strSql1.Append("ProductID,");
				strSql2.Append("'"+SafeSql(model.ProductID)+"',");
			}
			if (model.ProductName != null)
			{
				strSql1.Append("ProductName,");
				strSql2.Append("'"+SafeSql(model.ProductName)+"',");
			}
			// ProductNum is appended unquoted as a numeric literal.
			if (model.ProductNum != null)
			{
				strSql1.Append("ProductNum,");
				strSql2.Append(""+model.ProductNum+",");
			}
			// At least one property must be set; otherwise both lists are empty and Remove(-1)
			// throws ArgumentOutOfRangeException.
			strSql.Append("insert into Stock(");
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
		public void Update(Cyribex.Model.Stock model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Stock set ");
            // ProductNum here is a change, not a new total. With 10 in stock, a model ProductNum
            // of -3 leaves 7 and a value of 5 leaves 15. ProductName is not touched by this
            // method.
            strSql.Append("ProductNum = ProductNum + " + model.ProductNum + " ");
            strSql.Append("where SalonName='" + SafeSql(model.SalonName) + "' and ProductID='" + SafeSql(model.ProductID) + "' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string SalonName,string ProductID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Stock ");
            strSql.Append(" where SalonName='" + SafeSql(SalonName) + "' and ProductID='" + SafeSql(ProductID) + "' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		#endregion  BasicMethod

		/// <summary>
		/// Doubles each single quote so names and IDs containing ' stay inside their quoted
		/// literals.
		/// </summary>
		private static string SafeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
