/*
 * Stores named settings in a SysInfo table, one SetValue per SysName, and empties groups of
 * business tables through OleDbHelper. Exists, Add and Update address a setting by SysName,
 * whereas Delete uses a numeric ID. Each of the three clear methods builds a list of Delete
 * statements and hands the whole list to OleDbHelper.ExecuteSqlTran in one call. They differ in
 * how many tables they empty, and ClearAllData covers every table the other two do. None of them
 * touches SysInfo itself.
 */
using System;
using System.Collections;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;//Please add references
using Cyribex.Model;

namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:SysInfo
	/// </summary>
	public class SysInfo:ISysInfo
	{
		public SysInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SafeSql(string value)
		{
			// Doubles single quotes so a SysName or SetValue can sit inside a quoted literal; null
			// stays null.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SysName)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SysInfo");
			strSql.Append(" where SysName='"+SafeSql(SysName)+"'");
			// A null or DBNull result counts as zero rows. Otherwise the count is parsed, and any
			// value above zero means the setting exists.
			object obj = OleDbHelper.GetSingle(strSql.ToString());
			int cmdresult;
			if ((object.Equals(obj, null)) || (object.Equals(obj, System.DBNull.Value)))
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
		public void Add(Cyribex.Model.SysInfo model)
		{
			// Builds matching column and value lists with trailing commas. With both SysName and
			// SetValue null, the lists are empty and the Remove(-1) calls below throw.
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.SysName != null)
            {
                strSql1.Append("SysName,");
                strSql2.Append("'" + SafeSql(model.SysName) + "',");
            }
            if (model.SetValue != null)
            {
                strSql1.Append("SetValue,");
                strSql2.Append("'" + SafeSql(model.SetValue) + "',");
            }
			strSql.Append("insert into SysInfo(");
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
		public void Update(Cyribex.Model.SysInfo model)
		{
			// Only SetValue can change, and SysName selects the row. If SetValue is null there is
			// no comma to remove, LastIndexOf returns -1 and Remove throws before anything is
			// sent.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SysInfo set ");
            if (model.SetValue != null)
            {
                strSql.Append("SetValue='" + SafeSql(model.SetValue) + "',");
            }
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where SysName='"+ SafeSql(model.SysName) +"'");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SysInfo ");
			// ID is an int, so it goes in unquoted and needs no escaping.
			strSql.Append(" where ID="+ID+" ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 清空门店数据
		/// </summary>
		public void ClearMxData()
		{
			
			// Empties the sales, stock, expense and attendance tables, keeping customers, cards,
			// employees, products and settings.
			ArrayList strList = new ArrayList();
			strList.Add("Delete * From Business");
			strList.Add("Delete * From Business_Product");
			strList.Add("Delete * From Business_Technic");
			strList.Add("Delete * From Business_Card");
			strList.Add("Delete * From Business_List_Deduct");	
			strList.Add("Delete * From WorkAttendance");			
			strList.Add("Delete * From Stock");
			strList.Add("Delete * From Stock_List");
			strList.Add("Delete * From Stock_List_Mx");
			strList.Add("Delete * From Expense");
			OleDbHelper.ExecuteSqlTran(strList);
		}
		/// <summary>
		/// 清空顾客数据
		/// </summary>
		public void ClearCustomerData()
		{
			
			// Goes further than ClearMxData by also emptying Customer, Customer_Card and
			// Customer_Card_Technic. Card, employee, product, technic and deduct definitions stay.
			ArrayList strList = new ArrayList();
			strList.Add("Delete * From Business");
			strList.Add("Delete * From Business_Product");
			strList.Add("Delete * From Business_Technic");
			strList.Add("Delete * From Business_Card");
			strList.Add("Delete * From Business_List_Deduct");	
			strList.Add("Delete * From Customer");
			strList.Add("Delete * From Customer_Card");
			strList.Add("Delete * From Customer_Card_Technic");
			strList.Add("Delete * From Stock");
			strList.Add("Delete * From Stock_List");
			strList.Add("Delete * From Stock_List_Mx");
			strList.Add("Delete * From Expense");
			strList.Add("Delete * From Customer_Card");
			strList.Add("Delete * From Customer_Card_Technic");
			strList.Add("Delete * From WorkAttendance");
			OleDbHelper.ExecuteSqlTran(strList);
			
		}
		/// <summary>
		/// 清空所有数据
		/// </summary>
		public void ClearAllData()
		{
			
			// Empties every table named by the other two clear methods plus Card, Card_Technic,
			// Employee, Product, Technic and Deduct, leaving the SysInfo settings in place.
			ArrayList strList = new ArrayList();
			strList.Add("Delete * From Business");
			strList.Add("Delete * From Business_Product");
			strList.Add("Delete * From Business_Technic");
			strList.Add("Delete * From Business_Card");
			strList.Add("Delete * From Business_List_Deduct");			
			strList.Add("Delete * From Card");
			strList.Add("Delete * From Card_Technic");
			strList.Add("Delete * From Customer");
			strList.Add("Delete * From Customer_Card");
			strList.Add("Delete * From Customer_Card_Technic");
			strList.Add("Delete * From Stock");
			strList.Add("Delete * From Stock_List");
			strList.Add("Delete * From Stock_List_Mx");
			strList.Add("Delete * From Expense");
			

			strList.Add("Delete * From Employee");
			strList.Add("Delete * From Product");
			strList.Add("Delete * From Technic");
			strList.Add("Delete * From Deduct");

			strList.Add("Delete * From WorkAttendance");
			OleDbHelper.ExecuteSqlTran(strList);			
		}

		#endregion  BasicMethod
	}
}
