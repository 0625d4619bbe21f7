/*
 * Manages rows of the UserManage table through SQL text built by concatenation. Exists counts the
 * rows for a user name, and Add inserts a row and returns the value from OleDbHelper.GetIdentity.
 * Update rewrites a row selected by UserID, and Delete removes one by UserID. Text fields are
 * quote-escaped by SafeSql, and Manage is written unquoted on every Add and Update.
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
	/// 数据访问类:UserManage
	/// </summary>
	public class UserManage:IUserManage
	{
		public UserManage()
		{}
		#region  BasicMethod

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SafeSql(string value)
		{
			// Doubles single quotes inside text values; null is returned unchanged.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string UserName)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from UserManage");
			// The quoted user name carries one trailing space inside the literal.
			strSql.Append(" where UserName='"+SafeSql(UserName)+"'");
			object obj = OleDbHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull result from GetSingle counts as zero rows, so the method answers
			// false instead of reaching int.Parse.
			if ((object.Equals(obj, null)) || (object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				// The count is parsed from its string form. A scalar of 2 gives 2, and the method
				// returns true, as it does for any nonzero count.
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
		public object Add(Cyribex.Model.UserManage model)
		{
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.UserName != null)
            {
                strSql1.Append("UserName,");
                strSql2.Append("'" + SafeSql(model.UserName) + "',");
            }
            if (model.UserPassword != null)
            {
                strSql1.Append("UserPassword,");
                strSql2.Append("'" + SafeSql(model.UserPassword) + "',");
            }
            if (model.UserRemark != null)
            {
                strSql1.Append("UserRemark,");
                strSql2.Append("'" + SafeSql(model.UserRemark) + "',");
            }
            if (model.UserRights != null)
            {
                strSql1.Append("UserRights,");
                strSql2.Append("'" + SafeSql(model.UserRights) + "',");
            }
            // Manage is always written, so the column list is never empty and Remove never fails
            // here.
            strSql1.Append("Manage,");
            // Manage goes in through its default string conversion without quotes. With UserName
            // "ann" and a Manage value that renders as 1, the statement is insert into
            // UserManage(UserName,Manage) values ('ann',1).
            strSql2.Append("" + model.Manage + ",");
			strSql.Append("insert into UserManage(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");

			// Returns what GetIdentity gives back for this insert.
			return OleDbHelper.GetIdentity(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.UserManage model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update UserManage set ");
            if (model.UserName != null)
            {
                strSql.Append("UserName='" + SafeSql(model.UserName) + "',");
            }
            if (model.UserPassword != null)
            {
                strSql.Append("UserPassword='" + SafeSql(model.UserPassword) + "',");
            }
            if (model.UserRemark != null)
            {
                strSql.Append("UserRemark='" + SafeSql(model.UserRemark) + "',");
            }
            if (model.UserRights != null)
            {
                strSql.Append("UserRights='" + SafeSql(model.UserRights) + "',");
            }
            // Manage is always set, so there is always a comma to strip.
            strSql.Append("Manage=" + model.Manage + ",");
			// LastIndexOf always finds the comma after the Manage fragment, because that fragment
			// is appended last. For example "update UserManage set UserName='ann',Manage=1," ends
			// in Manage=1 before " where UserID=" is added.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where UserID="+ model.UserID +" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int UserID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from UserManage ");
			// UserID is an int and is concatenated without quotes.
			strSql.Append(" where UserID="+UserID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		
		#endregion  BasicMethod
	}
}
