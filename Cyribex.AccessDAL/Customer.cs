/*
 * Maps customer records between the Customer model and a Customer table reached through
 * OleDbHelper, building every statement as a SQL string. Add and Update write only the model
 * fields that are not null. Delete and GetModel find a row by CustomerID, and GetBirthdayWake
 * lists customers whose birthday falls within a given number of days. Text values pass through
 * SafeSql before being placed between single quotes, while dates and numbers are concatenated as
 * they are. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;//Please add references
using Cyribex.Model;
using Cyribex.DBUtility;
using System.Collections.Generic;

namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Customer
	/// </summary>
	public class Customer:ICustomer
	{
		public Customer()
		{}      
		#region  BasicMethod

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SafeSql(string value)
		{
			// Doubling each single quote keeps a quoted value intact inside the SQL literal: it's
			// becomes it''s, which the database reads back as it's. A null input returns null, and
			// every caller here places the result between quotes.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Customer model)
		{
			// The column list and the value list are built in step, each entry followed by a
			// comma, so the nth column always pairs with the nth value. A null field is left out
			// of both, so the insert does not name that column at all.
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.CustomerJm != null)
            {
                strSql1.Append("CustomerJm,");
                strSql2.Append("'" + SafeSql(model.CustomerJm) + "',");
            }
            if (model.CustomerName != null)
            {
                strSql1.Append("CustomerName,");
                strSql2.Append("'" + SafeSql(model.CustomerName) + "',");
            }
            if (model.CustomerSex != null)
            {
                strSql1.Append("CustomerSex,");
                strSql2.Append("'" + SafeSql(model.CustomerSex) + "',");
            }
            if (model.CustomerBirthday != null)
            {
                strSql1.Append("CustomerBirthday,");
                // CustomerBirthday is concatenated without SafeSql, so the date appears in its
                // default .NET text form for the current culture, quoted for the database to
                // convert.
                strSql2.Append("'" + model.CustomerBirthday + "',");
            }
            if (model.CustomerWork != null)
            {
                strSql1.Append("CustomerWork,");
                strSql2.Append("'" + SafeSql(model.CustomerWork) + "',");
            }
            if (model.CustomerPhone != null)
            {
                strSql1.Append("CustomerPhone,");
                strSql2.Append("'" + SafeSql(model.CustomerPhone) + "',");
            }
            if (model.CustomerMobilePhone != null)
            {
                strSql1.Append("CustomerMobilePhone,");
                strSql2.Append("'" + SafeSql(model.CustomerMobilePhone) + "',");
            }
            if (model.CustomerEmail != null)
            {
                strSql1.Append("CustomerEmail,");
                strSql2.Append("'" + SafeSql(model.CustomerEmail) + "',");
            }
            if (model.CustomerAddress != null)
            {
                strSql1.Append("CustomerAddress,");
                strSql2.Append("'" + SafeSql(model.CustomerAddress) + "',");
            }
            if (model.LastComeTime != null)
            {
                strSql1.Append("LastComeTime,");
                strSql2.Append("'" + model.LastComeTime + "',");
            }
            if (model.ComeToShopNum != null)
            {
                strSql1.Append("ComeToShopNum,");
                // Counts, sums and points are written unquoted as numeric literals, so a visit
                // count of 12 adds the text 12 followed by a comma.
                strSql2.Append("" + model.ComeToShopNum + ",");
            }
            if (model.KeepAccountsSum != null)
            {
                strSql1.Append("KeepAccountsSum,");
                strSql2.Append("" + model.KeepAccountsSum + ",");
            }
            if (model.ConsumeTotal != null)
            {
                strSql1.Append("ConsumeTotal,");
                strSql2.Append("" + model.ConsumeTotal + ",");
            }
            if (model.TotalPoint != null)
            {
                strSql1.Append("TotalPoint,");
                strSql2.Append("" + model.TotalPoint + ",");
            }
            if (model.CustomerRemark != null)
            {
                strSql1.Append("CustomerRemark,");
                strSql2.Append("'" + SafeSql(model.CustomerRemark) + "',");
            }
            // CustomerID is appended last and only when set; an insert with no ID leaves that
            // column out of the statement.
            if (model.CustomerID != null)
            {
                strSql1.Append("CustomerID,");
                strSql2.Append("'" + SafeSql(model.CustomerID) + "',");
            }
            strSql.Append("insert into Customer(");
            // Remove(Length - 1) drops the trailing comma from each list. If every field of the
            // model is null, both builders are empty, Remove(-1) throws
            // ArgumentOutOfRangeException and nothing is sent.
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
		public void Update(Cyribex.Model.Customer model)
		{
			// Each non-null field is written as column=value followed by a comma, and null fields
			// keep their stored values. CustomerID is not in the set list, so it only selects the
			// row and cannot be changed here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Customer set ");
            if (model.CustomerJm != null)
            {
                strSql.Append("CustomerJm='" + SafeSql(model.CustomerJm) + "',");
            }
            if (model.CustomerName != null)
            {
                strSql.Append("CustomerName='" + SafeSql(model.CustomerName) + "',");
            }
            if (model.CustomerSex != null)
            {
                strSql.Append("CustomerSex='" + SafeSql(model.CustomerSex) + "',");
            }
            if (model.CustomerBirthday != null)
            {
                strSql.Append("CustomerBirthday='" + model.CustomerBirthday + "',");
            }
            if (model.CustomerWork != null)
            {
                strSql.Append("CustomerWork='" + SafeSql(model.CustomerWork) + "',");
            }
            if (model.CustomerPhone != null)
            {
                strSql.Append("CustomerPhone='" + SafeSql(model.CustomerPhone) + "',");
            }
            if (model.CustomerMobilePhone != null)
            {
                strSql.Append("CustomerMobilePhone='" + SafeSql(model.CustomerMobilePhone) + "',");
            }
            if (model.CustomerEmail != null)
            {
                strSql.Append("CustomerEmail='" + SafeSql(model.CustomerEmail) + "',");
            }
            if (model.CustomerAddress != null)
            {
                strSql.Append("CustomerAddress='" + SafeSql(model.CustomerAddress) + "',");
            }
            if (model.LastComeTime != null)
            {
                strSql.Append("LastComeTime='" + model.LastComeTime + "',");
            }
            if (model.ComeToShopNum != null)
            {
                strSql.Append("ComeToShopNum=" + model.ComeToShopNum + ",");
            }
            if (model.KeepAccountsSum != null)
            {
                strSql.Append("KeepAccountsSum=" + model.KeepAccountsSum + ",");
            }
            if (model.ConsumeTotal != null)
            {
                strSql.Append("ConsumeTotal=" + model.ConsumeTotal + ",");
            }
            if (model.TotalPoint != null)
            {
                strSql.Append("TotalPoint=" + model.TotalPoint + ",");
            }
            if (model.CustomerRemark != null)
            {
                strSql.Append("CustomerRemark='" + SafeSql(model.CustomerRemark) + "',");
            }
			// The last comma is the one after the final assignment, so removing it leaves a valid
			// set list. With no non-null field the prefix has no comma, LastIndexOf returns -1 and
			// Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where CustomerID='"+ SafeSql(model.CustomerID) +"' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string CustomerID)
		{
			
			// Deletes every row whose CustomerID matches the escaped argument; the call returns no
			// row count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Customer ");
			strSql.Append(" where CustomerID='"+SafeSql(CustomerID)+"' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Cyribex.Model.Customer GetModel(string CustomerID)
		{
			
			// model stays null unless the query finds a row, so an unknown ID gives null. When
			// several rows match, only the first is read.
			Cyribex.Model.Customer model=null;
			StringBuilder strSql=new StringBuilder();
            // Columns are read back by name below, so their order in this list does not matter.
            strSql.Append("select CustomerName,CustomerJm,CustomerSex,CustomerBirthday,CustomerWork,CustomerPhone,CustomerMobilePhone,CustomerEmail,CustomerAddress,LastComeTime,ComeToShopNum,KeepAccountsSum,ConsumeTotal,TotalPoint,CustomerRemark,CustomerID ");
            strSql.Append(" FROM Customer ");
            strSql.Append(" where CustomerID = '" + SafeSql(CustomerID) + "'");
            DataTable dt = OleDbHelper.GetDataTable(strSql.ToString());
            if (dt.Rows.Count > 0)
            {
                model = new Cyribex.Model.Customer();
                // Text columns go through ToString, so a null column becomes an empty string
                // rather than null.
                model.CustomerName = dt.Rows[0]["CustomerName"].ToString();
                model.CustomerJm = dt.Rows[0]["CustomerJm"].ToString();
                model.CustomerSex = dt.Rows[0]["CustomerSex"].ToString();
                // A customer with no birthday recorded keeps none. The visit count, sums and points
                // columns have defaults, so their direct casts find values.
                model.CustomerBirthday = dt.Rows[0]["CustomerBirthday"] as DateTime?;
                model.CustomerWork = dt.Rows[0]["CustomerWork"].ToString();
                model.CustomerPhone = dt.Rows[0]["CustomerPhone"].ToString();
                model.CustomerMobilePhone = dt.Rows[0]["CustomerMobilePhone"].ToString();
                model.CustomerEmail = dt.Rows[0]["CustomerEmail"].ToString();
                model.CustomerAddress = dt.Rows[0]["CustomerAddress"].ToString();
                model.CustomerRemark = dt.Rows[0]["CustomerRemark"].ToString();
                model.ComeToShopNum = (int)dt.Rows[0]["ComeToShopNum"];
                // A null LastComeTime comes back as DBNull, whose ToString is empty. The test then
                // skips the cast, which would throw on DBNull, and the model keeps its own value.
                if (dt.Rows[0]["LastComeTime"].ToString() != "")
                {
                    model.LastComeTime = (DateTime)dt.Rows[0]["LastComeTime"];
                }
                model.KeepAccountsSum = (decimal)dt.Rows[0]["KeepAccountsSum"];
                model.ConsumeTotal = (decimal)dt.Rows[0]["ConsumeTotal"];
                model.TotalPoint = (int)dt.Rows[0]["TotalPoint"];
                model.CustomerID = dt.Rows[0]["CustomerID"].ToString();
            }
			return model;
		}
		/// <summary>
		/// 获得生日短信提醒数据
		/// </summary>
		public DataTable GetBirthdayWake(int dayNum)
		{
			
			// dayNum sets an inclusive window in days from today: 0 finds only birthdays today,
			// and 7 finds those within the next week. Rows with no birthday make the DateDiff
			// arithmetic Null, which neither Between test accepts, so they are left out.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append("CustomerName,CustomerJm,CustomerSex,CustomerBirthday,CustomerWork,CustomerPhone,CustomerMobilePhone ");
			strSql.Append("FROM Customer ");
			// The birthday is moved forward by its age in whole calendar years, giving this year's
			// date. Example: born 1990-03-10, today 2024-03-05 gives 2024-03-10, 5 days ahead.
			// Birthdays already past this year are looked for next year, so early January ones are
			// found late in December.
			strSql.Append("WHERE DateDiff('d',Date(),DateAdd('yyyy',DateDiff('yyyy',CustomerBirthday,Date()),CustomerBirthday)) Between 0 And "+dayNum+"");
			// Example: today 2024-12-28, born 2000-01-02. The first test gives 2024-01-02, 361
			// days back, and fails. This one adds a year, gives 2025-01-02, 5 days ahead, and
			// matches when dayNum is 5 or more.
			strSql.Append(" OR DateDiff('d',Date(),DateAdd('yyyy',DateDiff('yyyy',CustomerBirthday,Date())+1,CustomerBirthday)) Between 0 And "+dayNum+"");
			return OleDbHelper.GetDataTable(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
