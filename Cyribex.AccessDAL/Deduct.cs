/*
 * Builds Access SQL insert, update and delete statements for the Deduct table as plain strings and
 * runs them through OleDbHelper. Add and Update use only the model properties that are non-null,
 * so a null property is left out of the insert or left unchanged by the update. Text values go
 * through SafeSql and are wrapped in single quotes, while numeric values are written unquoted.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;
namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Deduct
	/// </summary>
	public class Deduct:Cyribex.IDAL.IDeduct
	{
		public Deduct()
		{}
		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public object Add(Cyribex.Model.Deduct model)
		{
			StringBuilder strSql=new StringBuilder();
            // Column names go into strSql1 and their values into strSql2, each item followed by a
            // comma, so the two lists keep the same order.
            StringBuilder strSql1 = new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			if (model.IGuid != null)
			{
				strSql1.Append("IGuid,");
				strSql2.Append("'"+ SafeSql(model.IGuid)+"',");
			}
			if (model.IName != null)
			{
				strSql1.Append("IName,");
				strSql2.Append("'"+ SafeSql(model.IName)+"',");
			}
			if (model.WorkPost != null)
			{
				strSql1.Append("WorkPost,");
				strSql2.Append("'"+ SafeSql(model.WorkPost)+"',");
			}
			if (model.DeductMode != null)
			{
				strSql1.Append("DeductMode,");
				strSql2.Append("'"+ SafeSql(model.DeductMode)+"',");
			}
			if (model.Designate != null)
			{
				strSql1.Append("Designate,");
				strSql2.Append(""+ model.Designate+",");
			}
			if (model.Rotate != null)
			{
				strSql1.Append("Rotate,");
				strSql2.Append(""+ model.Rotate+",");
			}
			if (model.Cost != null)
			{
				strSql1.Append("Cost,");
				strSql2.Append(""+ model.Cost+",");
			}
			if (model.IDefault != null)
			{
				strSql1.Append("IDefault,");
				strSql2.Append(""+ model.IDefault+",");
			}
			if (model.SetInfo != null)
			{
				strSql1.Append("SetInfo,");
				strSql2.Append("'"+ SafeSql(model.SetInfo)+"',");
			}
			strSql.Append("insert into Deduct(");
            // Removes the trailing comma. At least one property must be non-null; otherwise Length
            // - 1 is -1 and Remove throws.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
			strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
			strSql.Append(")");
			return OleDbHelper.GetIdentity(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Deduct model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Deduct set ");
			if (model.IGuid != null)
			{
				strSql.Append("IGuid='"+ SafeSql(model.IGuid)+"',");
			}
			if (model.IName != null)
			{
				strSql.Append("IName='"+ SafeSql(model.IName)+"',");
			}
			if (model.WorkPost != null)
			{
				strSql.Append("WorkPost='"+ SafeSql(model.WorkPost)+"',");
			}
			if (model.DeductMode != null)
			{
				strSql.Append("DeductMode='"+ SafeSql(model.DeductMode)+"',");
			}
			if (model.Designate != null)
			{
				strSql.Append("Designate="+ model.Designate+",");
			}
			if (model.Rotate != null)
			{
				strSql.Append("Rotate="+ model.Rotate+",");
			}
			if (model.Cost != null)
			{
				strSql.Append("Cost="+ model.Cost+",");
			}
			if (model.IDefault != null)
			{
				strSql.Append("IDefault="+ model.IDefault+",");
			}
			if (model.SetInfo != null)
			{
				strSql.Append("SetInfo='"+ SafeSql(model.SetInfo)+"',");
			}
            //去掉最后一个","
            int n = strSql.ToString().LastIndexOf(",");
            // If no property was set, n is -1 and Remove throws. With only Cost=5 set, the string
            // ends in "Cost=5," and removing that last comma leaves "Cost=5".
            strSql.Remove(n, 1);
            // DeductID is never one of the set columns; it only picks the row to change.
            strSql.Append(" where DeductID=" + model.DeductID + " ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int DeductID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Deduct ");
            strSql.Append(" where DeductID=" + DeductID + " ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SafeSql(object value)
		{
			// Doubling each single quote keeps the text inside one quoted literal, so it's becomes
			// it''s. Callers pass only non-null values, since ToString would fail on null.
			return value.ToString().Replace("'", "''");
		}
		
		#endregion  BasicMethod
	}
}
