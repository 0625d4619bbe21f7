/*
 * Maintains the SMSInfo table, whose rows are identified by the integer SMSID. Add inserts
 * whichever of SType and SInfo are non-null and returns what OleDbHelper.GetIdentity yields for
 * that insert. Update rewrites those same two columns for a given SMSID, and Exists and Delete
 * take the SMSID directly.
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
	/// 数据访问类:SMSInfo
	/// </summary>
	public class SMSInfo:ISMSInfo
	{
		public SMSInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SMSID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SMSInfo");
			strSql.Append(" where SMSID="+ SMSID+" ");
			// A null or DBNull scalar is read as a count of 0, so Exists returns false instead of
			// throwing.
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
		public object Add(Cyribex.Model.SMSInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			if (model.SType != null)
			{
				strSql1.Append("SType,");
				strSql2.Append("'"+SafeSql(model.SType)+"',");
			}
			if (model.SInfo != null)
			{
				strSql1.Append("SInfo,");
				strSql2.Append("'"+SafeSql(model.SInfo)+"',");
			}
			// If both SType and SInfo are null the lists are empty, and Remove(-1) throws
			// ArgumentOutOfRangeException.
			strSql.Append("insert into SMSInfo(");
			strSql.Append(strSql1.ToString().Remove(strSql1.Length-1));
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(strSql2.ToString().Remove(strSql2.Length-1));
			strSql.Append(")");
			// The insert is executed only through GetIdentity, and its result is handed back to
			// the caller as object.
			return OleDbHelper.GetIdentity(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.SMSInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SMSInfo set ");
			if (model.SType != null)
			{
				strSql.Append("SType='"+SafeSql(model.SType)+"',");
			}
			if (model.SInfo != null)
			{
				strSql.Append("SInfo='"+SafeSql(model.SInfo)+"',");
			}
			// Removes the trailing comma. With neither property set there is no comma, n is -1 and
			// Remove throws ArgumentOutOfRangeException.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where SMSID="+ model.SMSID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SMSID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SMSInfo ");
			strSql.Append(" where SMSID="+ SMSID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		#endregion  BasicMethod

		/// <summary>
		/// Doubles each single quote so a value such as it's stays inside its quoted literal as
		/// it''s.
		/// </summary>
		private static string SafeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
