/*
 * Writes Stock_List_Mx rows in Access through OleDbHelper. Add inserts the non-null model fields,
 * Update changes one row found by its numeric ID, and Delete removes a row by ID. Text fields pass
 * through SafeSql. INum, IPrice and ITotal are placed in single quotes as their string form,
 * without escaping.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;//Please add references
namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Stock_List_Mx
	/// </summary>
	public class Stock_List_Mx : IStock_List_Mx
	{
		
		#region  BasicMethod

		#endregion  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Stock_List_Mx model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			// Names and values are built in parallel, each ending in a comma, so column order
			// matches value order.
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
			if (model.INum != null)
			{
				strSql1.Append("INum,");
				strSql2.Append("'"+model.INum+"',");
			}
			if (model.IPrice != null)
			{
				strSql1.Append("IPrice,");
				strSql2.Append("'"+model.IPrice+"',");
			}
			if (model.ITotal != null)
			{
				strSql1.Append("ITotal,");
				strSql2.Append("'"+model.ITotal+"',");
			}
			if (model.IRemark != null)
			{
				strSql1.Append("IRemark,");
				strSql2.Append("'"+SafeSql(model.IRemark)+"',");
			}
			if (model.BusinessGuid != null)
			{
				strSql1.Append("BusinessGuid,");
				strSql2.Append("'"+SafeSql(model.BusinessGuid)+"',");
			}
			strSql.Append("insert into Stock_List_Mx(");
			// Remove trims the trailing comma. With every field null, Length-1 is -1 and Remove
			// throws ArgumentOutOfRangeException.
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
		public void Update(Cyribex.Model.Stock_List_Mx model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Stock_List_Mx set ");
			// BusinessGuid is absent from the set list, so Update never changes it.
			if (model.ProductID != null)
			{
				strSql.Append("ProductID='"+SafeSql(model.ProductID)+"',");
			}
			if (model.ProductName != null)
			{
				strSql.Append("ProductName='"+SafeSql(model.ProductName)+"',");
			}
			if (model.INum != null)
			{
				strSql.Append("INum='"+model.INum+"',");
			}
			if (model.IPrice != null)
			{
				strSql.Append("IPrice='"+model.IPrice+"',");
			}
			if (model.ITotal != null)
			{
				strSql.Append("ITotal='"+model.ITotal+"',");
			}
			if (model.IRemark != null)
			{
				strSql.Append("IRemark='"+SafeSql(model.IRemark)+"',");
			}
			// The last comma is always the trailing one. If no field is set, LastIndexOf gives -1
			// and Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			// ID is appended unquoted as a number, and Delete uses its integer argument the same
			// way.
			strSql.Append(" where ID="+ model.ID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Stock_List_Mx ");
			strSql.Append(" where ID=" + ID + " ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		private static string SafeSql(string value)
		{
			// Doubles single quotes, e.g. it's becomes it''s. Null stays null.
			return value == null ? null : value.Replace("'", "''");
		}
		
	}
}
