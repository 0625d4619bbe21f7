/*
 * Records a stock movement as one database transaction. Save turns the header into an insert for
 * Stock_List and each detail line into an insert for Stock_List_Mx, then adds one Stock insert or
 * update per distinct product, before Query.ExecuteTran runs the whole batch. The statement
 * builders only return SQL text, and nothing is written until that batch runs. Quantities are
 * merged per product and negated for outgoing stock, so the Stock table holds a running per-salon
 * balance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
using System.Collections;
namespace Cyribex.BLL
{
    /// <summary>
    /// 进销存
    /// </summary>
    public class Stock
    {
        private readonly IStock dal = DataAccess.CreateStock();
        public Stock()
        {}
        #region  BasicMethod
        /// <summary>
        /// 保存
        /// </summary>
        public void Save(Cyribex.Model.Stock_List modelStock_List,List<Cyribex.Model.Stock_List_Mx> list,bool IsInStock,string salonName)
        {
            // Statement order in the batch: header first, then each detail row in list order, then
            // the stock balance changes appended by UpdateStock.
            ArrayList arr = new ArrayList();
            arr.Add(Stock_List_Add(modelStock_List));
            foreach (Cyribex.Model.Stock_List_Mx model_Mx in list)
            {
                arr.Add(Stock_List_Mx_Add(model_Mx));
            }
            // UpdateStock checks for existing Stock rows now, outside the transaction, to choose
            // between update and insert, and appends its statements to arr.
            UpdateStock(list,IsInStock,arr, salonName);
            Cyribex.BLL.Query bll = new Query();
            bll.ExecuteTran(arr);
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal; a null value
        /// is returned as null.
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the column list and value list side by side, adding a column only when its model
        /// property is not null, each entry followed by a comma.
        /// </summary>
        public string Stock_List_Add(Cyribex.Model.Stock_List model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.SalonName != null)
            {
                strSql1.Append("SalonName,");
                strSql2.Append("'" + SafeSql(model.SalonName) + "',");
            }
            if (model.BusinessDate != null)
            {
                strSql1.Append("BusinessDate,");
                strSql2.Append("'" + SafeSql(model.BusinessDate) + "',");
            }
            if (model.Type != null)
            {
                strSql1.Append("Type,");
                strSql2.Append("'" + SafeSql(model.Type) + "',");
            }
            // Total is written without quotes as a numeric literal, unlike the text columns.
            if (model.Total != null)
            {
                strSql1.Append("Total,");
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
            if (model.BusinessGuid != null)
            {
                strSql1.Append("BusinessGuid,");
                strSql2.Append("'" + SafeSql(model.BusinessGuid) + "',");
            }
            strSql.Append("insert into Stock_List(");
            // Remove drops the trailing comma; if every property is null both lists are empty,
            // Length - 1 is -1 and Remove throws ArgumentOutOfRangeException.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            return strSql.ToString();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Stock_List_Mx_Add(Cyribex.Model.Stock_List_Mx model)
        {
            // Same pattern as Stock_List_Add for detail rows, again with no SQL run here.
            StringBuilder strSql = new StringBuilder();
            
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.ProductID != null)
            {
                strSql1.Append("ProductID,");
                strSql2.Append("'" + SafeSql(model.ProductID) + "',");
            }
            if (model.ProductName != null)
            {
                strSql1.Append("ProductName,");
                strSql2.Append("'" + SafeSql(model.ProductName) + "',");
            }
            // INum, IPrice and ITotal are written inside quotes, leaving the conversion from text
            // to the column type to the database.
            if (model.INum != null)
            {
                strSql1.Append("INum,"); strSql2.Append("'" + model.INum + "',");
            }
            if (model.IPrice != null)
            {
                strSql1.Append("IPrice,");
                strSql2.Append("'" + model.IPrice + "',");
            }
            if (model.ITotal != null)
            {
                strSql1.Append("ITotal,");
                strSql2.Append("'" + model.ITotal + "',");
            }
            if (model.IRemark != null)
            {
                strSql1.Append("IRemark,");
                strSql2.Append("'" + SafeSql(model.IRemark) + "',");
            }
            if (model.BusinessGuid != null)
            {
                strSql1.Append("BusinessGuid,");
                strSql2.Append("'" + SafeSql(model.BusinessGuid) + "',");
            }
            strSql.Append("insert into Stock_List_Mx(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            return strSql.ToString();
        }

        /// <summary>
        /// Merges the detail lines into one Stock entry per ProductID and appends an update or
        /// insert for each entry to arr; IsInStock false turns every summed quantity into a
        /// removal.
        /// </summary>
        public void UpdateStock(List<Cyribex.Model.Stock_List_Mx> list,bool IsInStock ,ArrayList arr,string salonName) {
            
            bool found = false ;
            List<Cyribex.Model.Stock> listStock=new List<Model.Stock>();
            foreach (Cyribex.Model.Stock_List_Mx model in list)
            {
                found = false;
                var modelStock = new Cyribex.Model.Stock();
                modelStock.ProductID = model.ProductID;
                modelStock.ProductName = model.ProductName;
                modelStock.ProductNum= model.INum;
                modelStock.SalonName = salonName;
                // Linear search of the merged list; a repeated ProductID adds its quantity to the
                // first entry, e.g. two lines for one product with INum 3 and 2 give a single
                // entry of 5.
                foreach (var item in listStock)
                {
                    if (modelStock.ProductID == item.ProductID )
                    {
                        item.ProductNum = item.ProductNum + modelStock.ProductNum;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    listStock.Add(modelStock);
                }
            }
            
                foreach (var item in listStock)
                {
                    if (!IsInStock)
                    {
                        // For outgoing stock the merged 5 becomes -5, so Stock_Update subtracts it
                        // and Stock_Add inserts a negative balance.
                        item.ProductNum = -item.ProductNum;
                    };
                    // Each distinct product costs one Exists query on SalonName and ProductID
                    // before the batch runs.
                    if (dal.Exists(item.SalonName, item.ProductID))
                    {
                        arr.Add(Stock_Update(item));
                    }
                    else {
                        arr.Add(Stock_Add(item));
                    }

                    
                }
                
           
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Stock_Add(Cyribex.Model.Stock model)
        {
            // Builds an insert for a product not yet stocked in this salon; ProductNum is
            // unquoted, and as in the other builders an all-null model makes Remove throw.
            StringBuilder strSql = new StringBuilder();

            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.SalonName != null)
            {
                strSql1.Append("SalonName,");
                strSql2.Append("'" + SafeSql(model.SalonName) + "',");
            }
            if (model.ProductID != null)
            {
                strSql1.Append("ProductID,");
                strSql2.Append("'" + SafeSql(model.ProductID) + "',");
            }
            if (model.ProductName != null)
            {
                strSql1.Append("ProductName,");
                strSql2.Append("'" + SafeSql(model.ProductName) + "',");
            }
            if (model.ProductNum != null)
            {
                strSql1.Append("ProductNum,"); strSql2.Append("" + model.ProductNum + ",");
            }
            
            strSql.Append("insert into Stock(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            return strSql.ToString();
        }

        public string Stock_Update(Cyribex.Model.Stock model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Stock set ");
            // Adds the signed quantity to the current balance in SQL instead of writing an
            // absolute value, so the change applies to whatever the row holds when the batch runs.
            strSql.Append("ProductNum = ProductNum + " + model.ProductNum + " ");
            // The salon and product pair identifies the row, the same pair Exists was checked
            // with.
            strSql.Append("where SalonName='" + SafeSql(model.SalonName) + "' and ProductID='" + SafeSql(model.ProductID) + "' ");
            return strSql.ToString();
        }

        #endregion  BasicMethod
    }
}
