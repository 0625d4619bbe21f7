/*
 * Writes and removes rows of the Stock_List table using SQL text built by string concatenation and
 * run through OleDbHelper.ExecuteSql. Add and Update follow one pattern: each non-null model
 * property adds a fragment ending in a comma, and the last comma is cut before the statement is
 * finished. Add can also write BusinessGuid. Update and Delete find the row through the integer
 * ID, which goes into the where clause unquoted.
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
	/// 数据访问类:Stock_List
	/// </summary>
	public class Stock_List:IStock_List
	{
		public Stock_List()
		{}
		#region  BasicMethod

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SafeSql(string value)
		{
			// Doubles single quotes, so a summary such as it's becomes it''s inside the literal;
			// null passes through unchanged.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Stock_List model)
		{
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Fields are taken in step into column and value lists. With all fields null,
            // Remove(-1) throws.
            if (model.SalonName != null)
            {
                strSql1.Append("SalonName,");
                strSql2.Append("'" + SafeSql(model.SalonName) + "',");
            }
            if (model.BusinessDate != null)
            {
                strSql1.Append("BusinessDate,");
                // BusinessDate is a string here, so it is quoted and escaped like text.
                strSql2.Append("'" + SafeSql(model.BusinessDate) + "',");
            }
            if (model.Type != null)
            {
                strSql1.Append("Type,");
                strSql2.Append("'" + SafeSql(model.Type) + "',");
            }
            if (model.Total != null)
            {
                strSql1.Append("Total,");
                // Total is appended through its default string conversion without quotes, so it
                // lands in the SQL as a bare number.
                strSql2.Append("" + model.Total + ",");
            }
            if (model.UserName != null)
            {
                strSql1.Append("UserName,");
                strSql2.Append("'" + SafeSql(model.UserName) + "',");
            }
            if (model.Summary != null)
            {
                strSql1.Append("Summary,");
                strSql2.Append("'" + SafeSql(model.Summary) + "',");
            }
            if (model.Content != null)
            {
                strSql1.Append("Content,");
                strSql2.Append("'" + SafeSql(model.Content) + "',");
            }
            if (model.Remark != null)
            {
                strSql1.Append("Remark,");
                strSql2.Append("'" + SafeSql(model.Remark) + "',");
            }
            if (model.InOrTo != null)
            {
                strSql1.Append("InOrTo,");
                strSql2.Append("'" + SafeSql(model.InOrTo) + "',");
            }
            // BusinessGuid is only set on insert; Update never changes it.
            if (model.BusinessGuid != null)
            {
                strSql1.Append("BusinessGuid,");
                strSql2.Append("'" + SafeSql(model.BusinessGuid) + "',");
            }
			strSql.Append("insert into Stock_List(");
            // Both lists drop only their final character. With SalonName "S" and Total 5 set, the
            // result is insert into Stock_List(SalonName,Total) values ('S',5).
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
		public void Update(Cyribex.Model.Stock_List model)
		{
			// Only non-null fields are set. With none set, Remove(-1) throws. The row is picked by
			// the numeric ID.
			StringBuilder strSql=new StringBuilder();
			// Each set field adds name='value', or name=value for Total, followed by a comma.
			strSql.Append("update Stock_List set ");
            if (model.SalonName != null)
            {
                strSql.Append("SalonName='" + SafeSql(model.SalonName) + "',");
            }
            if (model.BusinessDate != null)
            {
                strSql.Append("BusinessDate='" + SafeSql(model.BusinessDate) + "',");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + SafeSql(model.Type) + "',");
            }
            if (model.Total != null)
            {
                strSql.Append("Total=" + model.Total + ",");
            }
            if (model.UserName != null)
            {
                strSql.Append("UserName='" + SafeSql(model.UserName) + "',");
            }
            if (model.Summary != null)
            {
                strSql.Append("Summary='" + SafeSql(model.Summary) + "',");
            }
            if (model.Content != null)
            {
                strSql.Append("Content='" + SafeSql(model.Content) + "',");
            }
            if (model.Remark != null)
            {
                strSql.Append("Remark='" + SafeSql(model.Remark) + "',");
            }
            if (model.InOrTo != null)
            {
                strSql.Append("InOrTo='" + SafeSql(model.InOrTo) + "',");
            }
			// LastIndexOf finds the comma added by the last set field, since every fragment ends
			// with one and any comma inside an earlier value lies before it. For example "update
			// Stock_List set Type='x',Total=5," loses its final comma before the where clause is
			// added.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			// ID is an int, so no quoting is needed; an ID with no matching row leaves the table
			// unchanged.
			strSql.Append(" where ID="+ model.ID +" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Stock_List ");
			// The integer is concatenated directly; Delete(7) produces delete from Stock_List
			// where ID=7, with a double space from the two appends.
			strSql.Append(" where ID="+ID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
