/*
 * Keeps the ComboBoxItems table, where each row pairs an Items text with a Type, and Type is the
 * column that Exists, Update and Delete use to find rows. Every statement is built as SQL text,
 * with string values quoted after SafeSql doubles their single quotes, and is run through
 * OleDbHelper.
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
	/// 数据访问类:ComboBoxItems
	/// </summary>
	public class ComboBoxItems:IComboBoxItems
	{
		public ComboBoxItems()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string type)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from ComboBoxItems");
            strSql.Append(" where Type='" + SafeSql(type) + "'");
			object obj = OleDbHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero, so Exists returns false rather than reaching
			// int.Parse.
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
		public void Add(Cyribex.Model.ComboBoxItems model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			if (model.Items != null)
			{
				strSql1.Append("Items,");
				strSql2.Append("'"+SafeSql(model.Items)+"',");
			}
			if (model.Type != null)
			{
				strSql1.Append("Type,");
				strSql2.Append("'"+SafeSql(model.Type)+"',");
			}
            // If Items and Type are both null, both lists are empty and Remove(-1) throws before
            // any SQL runs. Otherwise, for example, "Items,Type," becomes "Items,Type".
            strSql.Append("insert into ComboBoxItems(");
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
		public void Update(Cyribex.Model.ComboBoxItems model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ComboBoxItems set ");
			if (model.Items != null)
			{
				strSql.Append("Items='"+SafeSql(model.Items)+"',");
			}
			// Items is the only column that can be set, so when it is null the text holds no
			// comma, n is -1 and Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
            strSql.Append(" where Type='" + SafeSql(model.Type) + "' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string type)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ComboBoxItems ");
            // Deletes every row with this Type, not just one.
            strSql.Append(" where Type='" + SafeSql(type) + "' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		#endregion  BasicMethod

		private static string SafeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
