/*
 * Reads and writes Card_Technic rows in an Access database through OleDbHelper. Exists and Update
 * find a row by AutoGuid, Add inserts only the non-null model fields, and Delete removes rows by
 * CardGuid. UpdateTable hands a whole DataTable to the helper along with a select over the table's
 * eight columns. Strings are quoted after SafeSql doubles their single quotes, while TechnicNum
 * and AveragePrice go in unquoted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;//Access数据库助手
using System.Data;//Please add references
namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Card_Technic
	/// </summary>
	public class Card_Technic : ICard_Technic
	{
		public Card_Technic()
		{}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string autoGuid)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Card_Technic");
			strSql.Append(" where AutoGuid='"+SafeSql(autoGuid)+"'");
			object obj = OleDbHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar means zero. Otherwise the count is parsed, and any count
			// above zero means a row with this AutoGuid exists.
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
		public void Add(Cyribex.Model.Card_Technic model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			// Names and values are collected in parallel builders, each entry ending in a comma,
			// so column order matches value order.
			if (model.AutoGuid != null)
			{
				strSql1.Append("AutoGuid,");
				strSql2.Append("'"+SafeSql(model.AutoGuid)+"',");
			}
			if (model.CardGuid != null)
			{
				strSql1.Append("CardGuid,");
				strSql2.Append("'"+SafeSql(model.CardGuid)+"',");
			}
			if (model.TechnicGuid != null)
			{
				strSql1.Append("TechnicGuid,");
				strSql2.Append("'"+SafeSql(model.TechnicGuid)+"',");
			}
			if (model.TechnicID != null)
			{
				strSql1.Append("TechnicID,");
				strSql2.Append("'"+SafeSql(model.TechnicID)+"',");
			}
			if (model.TechnicName != null)
			{
				strSql1.Append("TechnicName,");
				strSql2.Append("'"+SafeSql(model.TechnicName)+"',");
			}
			if (model.TechnicNum != null)
			{
				strSql1.Append("TechnicNum,");
				strSql2.Append(model.TechnicNum+",");
			}
			if (model.AveragePrice != null)
			{
				strSql1.Append("AveragePrice,");
				strSql2.Append(model.AveragePrice+",");
			}
			if (model.Remark != null)
			{
				strSql1.Append("Remark,");
				strSql2.Append("'"+SafeSql(model.Remark)+"',");
			}
			strSql.Append("insert into Card_Technic(");
			// Remove strips the trailing comma. When all fields are null, Length-1 is -1 and
			// Remove throws ArgumentOutOfRangeException.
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
		public void Update(Cyribex.Model.Card_Technic model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Card_Technic set ");
			// AutoGuid is not in the set list. It serves only as the key in the where clause
			// below.
			if (model.CardGuid != null)
			{
				strSql.Append("CardGuid='"+SafeSql(model.CardGuid)+"',");
			}
			if (model.TechnicGuid != null)
			{
				strSql.Append("TechnicGuid='"+SafeSql(model.TechnicGuid)+"',");
			}
			if (model.TechnicID != null)
			{
				strSql.Append("TechnicID='"+SafeSql(model.TechnicID)+"',");
			}
			if (model.TechnicName != null)
			{
				strSql.Append("TechnicName='"+SafeSql(model.TechnicName)+"',");
			}
			if (model.TechnicNum != null)
			{
				strSql.Append("TechnicNum="+model.TechnicNum+",");
			}
			if (model.AveragePrice != null)
			{
				strSql.Append("AveragePrice="+model.AveragePrice+",");
			}
			if (model.Remark != null)
			{
				strSql.Append("Remark='"+SafeSql(model.Remark)+"',");
			}
			// The final fragment always ends with a comma, so the last comma is the one to drop.
			// With no field set, LastIndexOf gives -1 and Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where AutoGuid='"+ SafeSql(model.AutoGuid)+"'");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string CardGuid)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Card_Technic ");
			// This matches on CardGuid rather than AutoGuid, so one call removes every
			// Card_Technic row of that card.
			strSql.Append(" where CardGuid='" + SafeSql(CardGuid) + "'");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		

		/// <summary>
		/// 批量更新数据
		/// </summary>
		public void UpdateTable(DataTable dt)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select AutoGuid,CardGuid,TechnicGuid,TechnicID,TechnicName,TechnicNum,AveragePrice,Remark ");
			strSql.Append(" FROM Card_Technic ");
			// The select names all eight columns and has no where clause. The helper receives both
			// dt and this text.
			OleDbHelper.UpdateTable(dt,strSql.ToString());
		}

		#endregion  BasicMethod

		private static string SafeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
