/*
 * Builds Access SQL text for Card rows and runs it through OleDbHelper. Exists counts rows by ID,
 * Add and Update write only the model fields that are not null, and Delete removes rows by IGuid.
 * String values pass through SafeSql and go between single quotes, while Price, TechnicAgio,
 * ProductAgio, Fund and TimeLimit are appended unquoted. No state is kept between calls.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;//Please add references
namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Card
	/// </summary>
	public class Card : ICard
	{
		public Card()
		{}
		#region  BasicMethod


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string cardID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Card");
			strSql.Append(" where ID='"+SafeSql(cardID)+"'");
			object obj = OleDbHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A missing or DBNull scalar counts as zero. Otherwise the count text is parsed, so a
			// result of "2" gives 2 and Exists returns true.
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
		public void Add(Cyribex.Model.Card model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			// Column names go into strSql1 and values into strSql2 in the same order, each
			// followed by a comma, so the two lists always line up one to one.
			if (model.ID != null)
			{
				strSql1.Append("ID,");
				strSql2.Append("'"+SafeSql(model.ID)+"',");
			}
			if (model.Name != null)
			{
				strSql1.Append("Name,");
				strSql2.Append("'"+SafeSql(model.Name)+"',");
			}
			if (model.Jm != null)
			{
				strSql1.Append("Jm,");
				strSql2.Append("'"+SafeSql(model.Jm)+"',");
			}
			if (model.Type != null)
			{
				strSql1.Append("Type,");
				strSql2.Append("'"+SafeSql(model.Type)+"',");
			}
			if (model.Price != null)
			{
				strSql1.Append("Price,");
				// This value and the next four go in unquoted as their string form, without
				// SafeSql.
				strSql2.Append(model.Price+",");
			}
			if (model.TechnicAgio != null)
			{
				strSql1.Append("TechnicAgio,");
				strSql2.Append(model.TechnicAgio+",");
			}
			if (model.ProductAgio != null)
			{
				strSql1.Append("ProductAgio,");
				strSql2.Append(model.ProductAgio+",");
			}
			if (model.Fund != null)
			{
				strSql1.Append("Fund,");
				strSql2.Append(model.Fund+",");
			}
			if (model.TimeLimit != null)
			{
				strSql1.Append("TimeLimit,");
				strSql2.Append(model.TimeLimit+",");
			}
			if (model.Remark != null)
			{
				strSql1.Append("Remark,");
				strSql2.Append("'"+SafeSql(model.Remark)+"',");
			}
			if (model.IGuid != null)
			{
				strSql1.Append("IGuid,");
				strSql2.Append("'"+SafeSql(model.IGuid)+"',");
			}
			strSql.Append("insert into Card(");
			// Remove drops the trailing comma. If every field is null the builder is empty,
			// Length-1 is -1, and Remove throws ArgumentOutOfRangeException before any SQL runs.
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
		public void Update(Cyribex.Model.Card model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Card set ");
			// Both ID and IGuid are in the set list, but the where clause matches model.IGuid. The
			// row is found by IGuid, and that column is written back with the same value.
			if (model.ID != null)
			{
				strSql.Append("ID='"+SafeSql(model.ID)+"',");
			}
			if (model.Name != null)
			{
				strSql.Append("Name='"+SafeSql(model.Name)+"',");
			}
			if (model.Jm != null)
			{
				strSql.Append("Jm='"+SafeSql(model.Jm)+"',");
			}
			if (model.Type != null)
			{
				strSql.Append("Type='"+SafeSql(model.Type)+"',");
			}
			if (model.Price != null)
			{
				strSql.Append("Price="+model.Price+",");
			}
			if (model.TechnicAgio != null)
			{
				strSql.Append("TechnicAgio="+model.TechnicAgio+",");
			}
			if (model.ProductAgio != null)
			{
				strSql.Append("ProductAgio="+model.ProductAgio+",");
			}
			if (model.Fund != null)
			{
				strSql.Append("Fund="+model.Fund+",");
			}
			if (model.TimeLimit != null)
			{
				strSql.Append("TimeLimit="+model.TimeLimit+",");
			}
			if (model.Remark != null)
			{
				strSql.Append("Remark='"+SafeSql(model.Remark)+"',");
			}
			if (model.IGuid != null)
			{
				strSql.Append("IGuid='"+SafeSql(model.IGuid)+"',");
			}
			// Every fragment ends with a comma, so the last comma is the trailing one. With no
			// non-null field there is none, LastIndexOf returns -1, and Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where IGuid='"+ SafeSql(model.IGuid)+"' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string iGuid)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Card ");
			// Delete keys on IGuid, while Exists keys on ID.
			strSql.Append(" where IGuid='" + SafeSql(iGuid)+ "' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		
		#endregion  BasicMethod

		private static string SafeSql(string value)
		{
			// Doubles each single quote so the text stays inside its quoted literal, e.g. it's
			// becomes it''s. Null stays null.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
