/*
 * Records WorkAttendance rows in Access through OleDbHelper. Add inserts the non-null model
 * fields, while Update and Delete find a row by EmployeeID together with BusinessDate, so that
 * pair acts as the row's key. The WorkOrder property is stored in the column spelled WorkOder in
 * both Add and Update.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;//Please add references
namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:WorkAttendance
	/// </summary>
	public class WorkAttendance : IWorkAttendance
	{
		#region  BasicMethod

		#endregion  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.WorkAttendance model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			// Column names and values are collected in parallel builders, each with a trailing
			// comma, so they pair up in order.
			if (model.EmployeeID != null)
			{
				strSql1.Append("EmployeeID,");
				strSql2.Append("'"+SafeSql(model.EmployeeID)+"',");
			}
			if (model.EmployeeName != null)
			{
				strSql1.Append("EmployeeName,");
				strSql2.Append("'"+SafeSql(model.EmployeeName)+"',");
			}
			if (model.BusinessDate != null)
			{
				strSql1.Append("BusinessDate,");
				// In the insert, BusinessDate goes in single quotes. Update and Delete delimit it
				// with # for the date comparison.
				strSql2.Append("'"+model.BusinessDate+"',");
			}
			if (model.WorkOrder != null)
			{
				strSql1.Append("WorkOder,");
				strSql2.Append("'"+SafeSql(model.WorkOrder)+"',");
			}
			if (model.StartTime != null)
			{
				strSql1.Append("StartTime,");
				strSql2.Append("'"+SafeSql(model.StartTime)+"',");
			}
			if (model.EndTime != null)
			{
				strSql1.Append("EndTime,");
				strSql2.Append("'"+SafeSql(model.EndTime)+"',");
			}
			if (model.SalonName != null)
			{
				strSql1.Append("SalonName,");
				strSql2.Append("'"+SafeSql(model.SalonName)+"',");
			}
			if (model.State != null)
			{
				strSql1.Append("State,");
				strSql2.Append("'"+SafeSql(model.State)+"',");
			}
			strSql.Append("insert into WorkAttendance(");
			// Remove strips the trailing comma. With all fields null, Length-1 is -1 and Remove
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
		public void Update(Cyribex.Model.WorkAttendance model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update WorkAttendance set ");
			// Only WorkOder, StartTime, EndTime and State can change here. EmployeeName and
			// SalonName are left as stored.
			if (model.WorkOrder != null)
			{
				strSql.Append("WorkOder='"+SafeSql(model.WorkOrder)+"',");
			}
			if (model.StartTime != null)
			{
				strSql.Append("StartTime='"+SafeSql(model.StartTime)+"',");
			}
			if (model.EndTime != null)
			{
				strSql.Append("EndTime='"+SafeSql(model.EndTime)+"',");
			}
			if (model.State != null)
			{
				strSql.Append("State='"+SafeSql(model.State)+"',");
			}
			// The last comma is the trailing one. With no field set, LastIndexOf gives -1 and
			// Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where EmployeeID='"+SafeSql(model.EmployeeID)+"' and BusinessDate=#"+model.BusinessDate+"# ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string EmployeeID,DateTime BusinessDate)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from WorkAttendance ");
			// The date is wrapped in # #, as in Update.
			strSql.Append(" where EmployeeID='" + SafeSql(EmployeeID)+ "' and BusinessDate=#" + BusinessDate+ "# ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		private static string SafeSql(string value)
		{
			// Doubles single quotes, e.g. it's becomes it''s. Null passes through unchanged.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
