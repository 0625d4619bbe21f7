/*
 * Builds insert, update and delete SQL for the WorkTime table by string concatenation and runs it
 * through OleDbHelper. Add and Update include only the non-null fields, each escaped by SafeSql,
 * while Update and Delete pick the row by its numeric ID.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;
namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:WorkTime
	/// </summary>
	public class WorkTime:IWorkTime
	{
		public WorkTime()
		{}
		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public object Add(Cyribex.Model.WorkTime model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			// Column names and values are appended in the same order, each with a trailing comma
			// that the Remove calls below strip. If all three fields are null, Length-1 is -1 and
			// Remove throws.
			if (model.WorkOrder != null)
			{
				strSql1.Append("WorkOrder,");
				strSql2.Append("'"+SafeSql(model.WorkOrder)+"',");
			}
			if (model.StartWorkTime != null)
			{
				strSql1.Append("StartWorkTime,");
				strSql2.Append("'"+SafeSql(model.StartWorkTime)+"',");
			}
			if (model.EndWorkTime != null)
			{
				strSql1.Append("EndWorkTime,");
				strSql2.Append("'"+SafeSql(model.EndWorkTime)+"',");
			}
			strSql.Append("insert into WorkTime(");
			strSql.Append(strSql1.ToString().Remove(strSql1.Length-1));
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(strSql2.ToString().Remove(strSql2.Length-1));
			strSql.Append(")");
			// Returns what GetIdentity gives back for the insert, unchanged, and the BLL Add
			// passes it on to its caller.
			return OleDbHelper.GetIdentity(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.WorkTime model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update WorkTime set ");
			if (model.WorkOrder != null)
			{
				strSql.Append("WorkOrder='"+SafeSql(model.WorkOrder)+"',");
			}
			if (model.StartWorkTime != null)
			{
				strSql.Append("StartWorkTime='"+SafeSql(model.StartWorkTime)+"',");
			}
			if (model.EndWorkTime != null)
			{
				strSql.Append("EndWorkTime='"+SafeSql(model.EndWorkTime)+"',");
			}
			// Finds the comma after the last SET pair. With no field set there is none, so n is -1
			// and Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where ID="+ model.ID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from WorkTime ");
			strSql.Append(" where ID="+ ID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		#endregion  BasicMethod

		private static string SafeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
