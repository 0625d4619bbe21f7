/*
 * Writes expense records to the Access Expense table through OleDbHelper. Add and Update include
 * only the model's non-null fields and build the SQL as text. Strings are quoted after SafeSql
 * doubles their single quotes, while the date and Total are written through their own ToString.
 * Update and Delete pick the row by its numeric ID, which goes into the where clause unquoted.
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
	/// 数据访问类:Expense
	/// </summary>
	public class Expense:IExpense
	{
		public Expense()
		{}
		#region  BasicMethod

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SafeSql(string value)
		{
			// Doubling quotes keeps a value inside its literal, so O'Neil becomes O''Neil. A null
			// is passed back as null and joins the SQL as empty text, giving ''.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Expense model)
		{
			// Column names go in strSql1 and values go in strSql2, appended in the same order, so
			// the nth column matches the nth value when the two lists are joined.
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.BusinessDate != null)
            {
                strSql1.Append("BusinessDate,");
                // BusinessDate is written in the current culture's date format and is not escaped.
                strSql2.Append("'" + model.BusinessDate + "',");
            }
            if (model.Type != null)
            {
                strSql1.Append("Type,");
                strSql2.Append("'" + SafeSql(model.Type) + "',");
            }
            if (model.SubName != null)
            {
                strSql1.Append("SubName,");
                strSql2.Append("'" + SafeSql(model.SubName) + "',");
            }
            if (model.UserName != null)
            {
                strSql1.Append("UserName,");
                strSql2.Append("'" + SafeSql(model.UserName) + "',");
            }
            if (model.Total != null)
            {
                strSql1.Append("Total,");
                // Total is unquoted and formatted by the current culture. With all fields null,
                // Remove(-1) throws.
                strSql2.Append("" + model.Total + ",");
            }
            if (model.SalonName != null)
            {
                strSql1.Append("SalonName,");
                strSql2.Append("'" + SafeSql(model.SalonName) + "',");
            }
            if (model.Remark != null)
            {
                strSql1.Append("Remark,");
                strSql2.Append("'" + SafeSql(model.Remark) + "',");
            }
			// Each list ends in a comma that Remove cuts off. For example, "Type,Total," becomes
			// "Type,Total".
			strSql.Append("insert into Expense(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");

			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Expense model)
		{
			// SalonName is never updated here. With no field set, Remove(-1) throws. The row is
			// picked by ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Expense set ");
            if (model.BusinessDate != null)
            {
                strSql.Append("BusinessDate='" + model.BusinessDate + "',");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + SafeSql(model.Type) + "',");
            }
            if (model.SubName != null)
            {
                strSql.Append("SubName='" + SafeSql(model.SubName) + "',");
            }
            if (model.UserName != null)
            {
                strSql.Append("UserName='" + SafeSql(model.UserName) + "',");
            }
            if (model.Total != null)
            {
                strSql.Append("Total=" + model.Total + ",");
            }
            if (model.Remark != null)
            {
                strSql.Append("Remark='" + SafeSql(model.Remark) + "',");
            }
			// The where clause is appended only after this point, so the last comma in the text is
			// its final character, the one after the last set pair.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			// ID is concatenated as a bare number without quotes. For example, ID 42 gives "where
			// ID=42".
			strSql.Append(" where ID="+ model.ID +" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Expense ");
			// Removes only the rows whose ID equals the given integer. For example, 7 gives "where
			// ID=7".
			strSql.Append(" where ID="+ID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
