/*
 * Thin query service over the factory-created data-access object. The generic select, exists,
 * count, max, delete and transactional batch calls take table names and raw WHERE text, and
 * GetList maps a named list to one of those select calls. Other business classes create it for ad
 * hoc reads and to run SQL batches, as Stock.Save and UserManage.Verify do.
 */
using System;
using System.Data;
using System.Collections;
using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 请求
	/// </summary>
	public class Query
	{
		private readonly IQuery dal=DataAccess.CreateQuery();
		public Query()
		{}

        /// <summary>
        /// The column list, table expression, filter and order text go to the data layer as given,
        /// so callers must supply valid SQL fragments and escape any values they embed.
        /// </summary>
        public DataTable SelectData(string selectColumns, string tableName, string strWhere, string order)
        {
            
            return dal.SelectData(selectColumns,tableName,strWhere,order);
        }
        /// <summary>
        /// 当前子项是否存在
        /// </summary>
        public bool Exists(string tableName,string strWhere)
        {
            return dal.Exists(tableName, strWhere);
        }
        public int Count(string tableName, string strWhere) {
            return dal.Count(tableName, strWhere);
        }
        public int Max(string tableName,string field,string strWhere) {
            return dal.Max(tableName, field, strWhere);
        }
        public void Delete(string tableName, string strWhere)
        {
            dal.Delete(tableName, strWhere);
        }
        /// <summary>
        /// 多条表格操作事务
        /// </summary>
        public void ExecuteTran(ArrayList SQLStringList) {
            dal.ExecuteTran(SQLStringList);
        }
        /// <summary>
        /// 获得数据视图列表
        /// </summary>
        public DataTable GetList(string strWhere,string queryName)
        {
            
            DataTable dt=null;
            string selectColumns, tableName;
            // Each known list name selects all columns from one table or view with no ordering; a
            // name that matches no case leaves dt null, so callers get null rather than an empty
            // table.
            switch (queryName)
            {
                case "服务列表":
                    dt = SelectData("*", "Technic", strWhere, "");
                    break;
                case "产品列表":
                    dt = SelectData("*", "Product", strWhere, "");
                    break;
                case "卡片列表":
                    dt = SelectData("*", "Card", strWhere, "");
                    break;
                case "顾客列表":
                    dt = SelectData("*", "Customer", strWhere, "");
                    break;
                case "顾客选择列表":
                    // Caps the customer picker at 20 rows; the left join yields one row per
                    // customer card, and customers with no card still appear with empty card
                    // columns.
                    selectColumns = "Top 20 CustomerName,CustomerJm,CustomerSex,CustomerMobilePhone,CustomerBirthday,CardSN,CardName,CardBalance,Customer.CustomerID ";
                    tableName = "Customer LEFT JOIN Customer_Card ON Customer.CustomerID = Customer_Card.CustomerID ";
                    dt = SelectData(selectColumns, tableName, strWhere, "");
                    break;
                case "顾客卡片列表":
                    dt = SelectData("*", "CustomerCardList", strWhere, "");

                    break;
                case "顾客卡片包含项目列表":
                    dt = SelectData("*", "Customer_Card_Technic", strWhere, "");
                    break;
                default:
                    break;
            }
            return dt;
            
        }
    }





}
