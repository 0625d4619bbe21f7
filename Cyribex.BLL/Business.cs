/*
 * Builds the SQL behind a salon bill's checkout, revision and card-number change, and reads bill
 * records back as model objects. Most builder methods return one SQL statement as a string. The
 * workflows Checkout, Revise and ChangeCardSN collect these strings in an ArrayList in a fixed
 * order and pass the whole list to query.ExecuteTran in a single call at the end. UpdateStock is
 * the exception: it appends its statements straight into the caller's list. It also reads the
 * Stock table through dalStock while the list is being built, before any statement in the list has
 * run. GetModel and the Get*Mx readers fetch rows through query.SelectData and copy each column
 * into a model.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Cyribex.IDAL;
using Cyribex.DALFactory;
using Cyribex.Model;
using Cyribex.Common;
using System.Collections;
using System.Text;

namespace Cyribex.BLL
{
    /// <summary>
    /// 业务中心 
    /// </summary>
    public class Business
    {
        private readonly IBusiness dal = DataAccess.CreateBusiness();
        /// <summary>
        /// Used only by UpdateStock, to ask whether a Stock row already exists for a salon and
        /// product before choosing between an insert and a relative update.
        /// </summary>
        private readonly IStock dalStock = DataAccess.CreateStock();
        /// <summary>
        /// Runs every SELECT in this class and also executes the statement list that each workflow
        /// builds.
        /// </summary>
        private readonly IQuery query = DataAccess.CreateQuery();
        public Business()
        { }

        #region  BasicMethod

        /// <summary>
        /// 用户单号获得数据实体
        /// </summary>
        public Cyribex.Model.Business GetModel(int BusinessID)
        {
            Cyribex.Model.Business model = null;

            // The integer id is concatenated as a bare number literal. Only the first returned row
            // is read, and when no row matches, the method returns the null set above.
            DataTable dt = query.SelectData("*", "Business", "BusinessID = " + BusinessID + "", "");
            if (dt.Rows.Count > 0)
            {
                model = new Cyribex.Model.Business();
                model.BusinessGuid = dt.Rows[0]["BusinessGuid"].ToString();
                model.BusinessID = (int)dt.Rows[0]["BusinessID"];
                model.HandNum = dt.Rows[0]["HandNum"].ToString();
                model.UserID = (int)dt.Rows[0]["UserID"];
                model.UserName = dt.Rows[0]["UserName"].ToString();
                // Unboxing casts such as (DateTime?), (decimal?) and (bool?) throw
                // InvalidCastException when the column holds DBNull. The ToString calls turn
                // DBNull into an empty string.
                model.BusinessDate = (DateTime?)dt.Rows[0]["BusinessDate"];
                model.BusinessTime = dt.Rows[0]["BusinessTime"].ToString();
                model.CustomerID = dt.Rows[0]["CustomerID"].ToString();
                model.CustomerType = dt.Rows[0]["CustomerType"].ToString();
                model.CardSN = dt.Rows[0]["CardSN"].ToString();
                model.Totals =(decimal?)dt.Rows[0]["Totals"]; 
                model.PayCash =(decimal?)dt.Rows[0]["PayCash"]; 
                model.PayVisa =(decimal?)dt.Rows[0]["PayVisa"]; 
                model.PayGift =(decimal?)dt.Rows[0]["PayGift"]; 
                model.PayCard =(decimal?)dt.Rows[0]["PayCard"]; 
                model.KeepAccounts=(decimal?)dt.Rows[0]["KeepAccounts"]; 
                model.TechnicSale =(decimal?)dt.Rows[0]["TechnicSale"]; 
                model.ProductSale=(decimal?)dt.Rows[0]["ProductSale"]; 
                model.CardSale=(decimal?)dt.Rows[0]["CardSale"]; 
                model.CardStore=(decimal?)dt.Rows[0]["CardStore"]; 
                model.State =(bool?)dt.Rows[0]["State"]; 
                model.Remark = dt.Rows[0]["Remark"].ToString(); 
                model.SalonName = dt.Rows[0]["SalonName"].ToString();
                model.Promotion= dt.Rows[0]["Promotion"].ToString();
                
            }
            return model;
        }

        #endregion  BasicMethod

        #region ExtensionMethod

        /// <summary>
        /// 结账方法
        /// </summary>
        public void Checkout(CheckInfo model)
        {
            // Statements are added to this list in the order the steps below run, and none of them
            // is executed until the ExecuteTran call at the end.
            ArrayList arr = new ArrayList();


            // The header insert is added first, so the line rows that carry the same BusinessGuid
            // come after it in the list.
            arr.Add(this.Business_Add(model.BusinessInfo));

            if (model.ProductMx.Count > 0)
            {
                foreach (Business_Product item in model.ProductMx)
                {
                    arr.Add(this.Business_Product_Add(item));
                }
                // With false, UpdateStock negates the sold quantities and appends its own
                // statements to arr instead of returning them. For example, two lines of product P
                // with INum 2 and 3 become one statement that adds -5 to P's stock.
                this.UpdateStock(model.ProductMx, false,arr);
            }

            if (model.TechnicMx.Count > 0)
            {
                foreach (Business_Technic item in model.TechnicMx)
                {
                    arr.Add(this.Business_Technic_Add(item));
                }
            }

            if (model.CardMx.Count > 0)
            {
                foreach (Business_Card item in model.CardMx)
                {
                    arr.Add(this.Business_Card_Add(item));
                }
            }

            if (model.NewCard.Count > 0)
            {
                foreach (Customer_Card item in model.NewCard)
                {
                    arr.Add(this.Customer_Card_Add(item));
                }
            }

            if (model.StoreCard.Count > 0)
            {
                foreach (Business_Card item in model.StoreCard)
                {
                    // Each stored-value line adds its CardFund to the current balance of the card
                    // named by its CardSN.
                    arr.Add(this.CardStore(item));
                }
            }

            if (model.NewCardTechnic.Count > 0)
            {
                foreach (Customer_Card_Technic item in model.NewCardTechnic)
                {
                    arr.Add(this.Customer_Card_Technic_Add(item));
                }
            }

            if (model.DeductMx.Count > 0)
            {
                foreach (Business_List_Deduct item in model.DeductMx)
                {
                    arr.Add(this.Business_List_Deduct_Add(item));
                }
            }

            if (model.ComputeCardTechnic.Count > 0)
            {
                foreach (Business_Technic item in model.ComputeCardTechnic)
                {
                    // Each entry adds its INum to TechnicSpareNum of the Customer_Card_Technic row
                    // identified by its CardTechnicAutoID.
                    arr.Add(this.AddNum(item));
                }
            }
            
            // The test compares against String.Empty, so a null CustomerID also passes it.
            // UpdateState is the only customer update that also bumps the visit count and
            // last-visit date.
            if (model.BusinessInfo.CustomerID != String.Empty)
            {
                arr.Add(this.UpdateState(model.BusinessInfo));
            }

            // Checkout gates the card charge on a non-empty CardSN, while Revise gates it on
            // PayCard. CardPay subtracts PayCard from that card and marks the card '已使用'.
            if (model.BusinessInfo.CardSN != String.Empty)
            {
                arr.Add(this.CardPay(model.BusinessInfo));
            }
            // Every statement collected above goes to the database in this one call. The only
            // database access before this point is the Exists reads inside UpdateStock.
            query.ExecuteTran(arr);
        }

        /// <summary>
        /// 修改结账显示
        /// </summary>
        public void Revise(CheckInfo reviseInfo, CheckInfo checkInfo)
        {
            // reviseInfo describes the bill as it is stored and checkInfo describes its
            // replacement. The first half of this method builds statements that reverse
            // reviseInfo's effects, and the second half replays checkInfo much as Checkout does.
            ArrayList arr = new ArrayList();


            if (reviseInfo.ProductMx.Count > 0)
            {
                foreach (Business_Product item in reviseInfo.ProductMx)
                {
                    // Deduction rows are keyed by each line's Business_ListGuid, so they are
                    // deleted per line before the lines themselves are removed.
                    arr.Add(this.Business_List_Deduct_Delete(item.Business_ListGuid));
                }
                // One statement deletes every product line of the bill by BusinessGuid, so it is
                // added once, after the loop.
                arr.Add(this.Business_Product_Delete(reviseInfo.BusinessInfo.BusinessGuid));
                // Passing true keeps the quantities positive, which gives stock back. For example,
                // an earlier sale of 2 units of P is reversed with ProductNum + 2.
                this.UpdateStock(reviseInfo.ProductMx, true, arr);
            }


            if (reviseInfo.TechnicMx.Count > 0)
            {
                foreach (Business_Technic item in reviseInfo.TechnicMx)
                {
                    arr.Add(this.Business_List_Deduct_Delete(item.Business_ListGuid));

                    // For "续加次数" lines, CutNum subtracts INum from the linked card item's spare
                    // count. For "扣减次数" lines, AddNum adds INum back. Lines of any other IType
                    // leave the counts unchanged.
                    if (item.IType == "续加次数")
                    {
                        arr.Add(this.CutNum(item));
                    }

                    if (item.IType == "扣减次数")
                    {
                        arr.Add(this.AddNum(item));
                    }

                }
                // Technic lines are removed by BusinessGuid after the loop, because the loop still
                // needs each line's Business_ListGuid and CardTechnicAutoID.
                arr.Add(this.Business_Technic_Delete(reviseInfo.BusinessInfo.BusinessGuid));
            }

            if (reviseInfo.CardMx.Count > 0)
            {
                foreach (Business_Card item in reviseInfo.CardMx)
                {
                    arr.Add(this.Business_List_Deduct_Delete(item.Business_ListGuid));

                    // A "销售卡片" line removes the card and all its item rows by CardSN. A "卡片储值"
                    // line subtracts the stored CardFund from that card's balance.
                    if (item.IType == "销售卡片")
                    {
                        arr.Add(this.Customer_Card_Delete(item.CardSN));
                        arr.Add(this.Customer_Card_Technic_Delete(item.CardSN));
                    }

                    if (item.IType == "卡片储值")
                    {
                        arr.Add(this.BackStoreCard(item));
                    }
                }
                arr.Add(this.Business_Card_Delete(reviseInfo.BusinessInfo.BusinessGuid));
            }


            // For a decimal?, null != 0 evaluates to true, so the explicit null test is what keeps
            // a null PayCard out. BackPayCard adds the amount back to the card named by
            // reviseInfo's CardSN.
            if (reviseInfo.BusinessInfo.PayCard != 0 && reviseInfo.BusinessInfo.PayCard != null)
            {
                arr.Add(this.BackPayCard(reviseInfo.BusinessInfo));
            }

            if (reviseInfo.BusinessInfo.CustomerID != String.Empty)
            {
                // BackState subtracts the stored bill's totals and points. Unlike UpdateState, it
                // leaves the visit count and LastComeTime alone.
                arr.Add(this.BackState(reviseInfo.BusinessInfo));
            }

            // The header row is updated in place, matched by checkInfo's BusinessGuid, instead of
            // being deleted and inserted again. Fields that are null in checkInfo keep their
            // stored values.
            arr.Add(this.Business_Update(checkInfo.BusinessInfo));

            if (checkInfo.ProductMx.Count > 0)
            {
                foreach (Business_Product item in checkInfo.ProductMx)
                {
                    arr.Add(this.Business_Product_Add(item));
                }
                // Stock for the new product lines is taken out again with negated quantities,
                // after the earlier step in this list has returned the old quantities.
                this.UpdateStock(checkInfo.ProductMx, false, arr);
            }


            if (checkInfo.TechnicMx.Count > 0)
            {
                foreach (Business_Technic item in checkInfo.TechnicMx)
                {
                    arr.Add(this.Business_Technic_Add(item));
                }
            }

            if (checkInfo.CardMx.Count > 0)
            {
                foreach (Business_Card item in checkInfo.CardMx)
                {
                    arr.Add(this.Business_Card_Add(item));
                }
            }

            if (checkInfo.NewCard.Count > 0)
            {
                foreach (Customer_Card item in checkInfo.NewCard)
                {
                    arr.Add(this.Customer_Card_Add(item));
                }
            }

            if (checkInfo.StoreCard.Count > 0)
            {
                foreach (Business_Card item in checkInfo.StoreCard)
                {
                    arr.Add(this.CardStore(item));
                }
            }

            if (checkInfo.NewCardTechnic.Count > 0)
            {
                foreach (Customer_Card_Technic item in checkInfo.NewCardTechnic)
                {
                    arr.Add(this.Customer_Card_Technic_Add(item));
                }
            }

            if (checkInfo.DeductMx.Count > 0)
            {
                foreach (Business_List_Deduct item in checkInfo.DeductMx)
                {
                    arr.Add(this.Business_List_Deduct_Add(item));
                }
            }

            if (checkInfo.ComputeCardTechnic.Count > 0)
            {
                foreach (Business_Technic item in checkInfo.ComputeCardTechnic)
                {
                    arr.Add(this.AddNum(item));
                }
            }

            // ReviseState adds totals and points back without counting a new visit, so a revised
            // bill leaves ComeToShopNum as it was.
            if (checkInfo.BusinessInfo.CustomerID != "")
            {
                arr.Add(this.ReviseState(checkInfo.BusinessInfo));
            }

            // The new card charge is applied only when a non-zero PayCard is present, and it uses
            // checkInfo's CardSN.
            if (checkInfo.BusinessInfo.PayCard != 0 && checkInfo.BusinessInfo.PayCard != null)
            {
                arr.Add(this.CardPay(checkInfo.BusinessInfo));
            }


            // Both the undo statements and the replay statements go in one ExecuteTran call.
            query.ExecuteTran(arr);
        }

        public void ChangeCardSN(string newCardSN, string oldCardSN)
        {
            // Every row holding oldCardSN in Business, Business_Card, Customer_Card and
            // Customer_Card_Technic gets newCardSN. All four updates are sent in one ExecuteTran
            // call.
            ArrayList arr = new ArrayList();

            arr.Add(this.Business_ChangeCardSN(newCardSN, oldCardSN));
            arr.Add(this.Business_Card_ChangeCardSN(newCardSN, oldCardSN));
            arr.Add(this.Customer_Card_ChangeCardSN(newCardSN, oldCardSN));
            arr.Add(this.Customer_Card_Technic_ChangeCardSN(newCardSN, oldCardSN));

            query.ExecuteTran(arr);
        }


        /// <summary>
        /// 获得备款卡销售数据列表
        /// </summary>
        public List<Business_Card> GetCardMx(string strWhere)
        {
            // The caller's strWhere is used exactly as given. When nothing matches, the method
            // returns an empty list, not null.
            DataTable dt = query.SelectData("*", "Business_Card", strWhere, "");
            List<Business_Card> modelList = new List<Business_Card>();
            if (dt.Rows.Count > 0)
            {
                Business_Card model;

                foreach (DataRow row in dt.Rows)
                {
                    model = new Business_Card();
                    model.AutoID = (int?)row["AutoID"];
                    model.BusinessGuid = row["BusinessGuid"].ToString();
                    model.Business_ListGuid = row["Business_ListGuid"].ToString();
                    model.ID = row["ID"].ToString();
                    model.IName = row["IName"].ToString();
                    model.INum = (decimal?)row["INum"];
                    model.IPrice = (decimal?)row["IPrice"];
                    model.IAgio = (decimal?)row["IAgio"];
                    model.ITotal = (decimal?)row["ITotal"];
                    model.IType = row["IType"].ToString();
                    model.CardSN = row["CardSN"].ToString();
                    model.CardFund = (decimal?)row["CardFund"];
                    // IsDel is unboxed to a non-nullable bool, so a DBNull in that column throws
                    // InvalidCastException.
                    model.IsDel = (bool)row["IsDel"];
                    model.IRemark = row["IRemark"].ToString();
                  
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得项目销售数据列表
        /// </summary>
        public List<Business_Technic> GetTechnicMx(string strWhere)
        {
            DataTable dt = query.SelectData("*", "Business_Technic", strWhere, "");
            List<Business_Technic> modelList = new List<Business_Technic>();
            if (dt.Rows.Count > 0)
            {
                Business_Technic model;

                foreach (DataRow row in dt.Rows)
                {
                    model = new Business_Technic();
                    model.AutoID = (int?)row["AutoID"];
                    model.BusinessGuid = row["BusinessGuid"].ToString();
                    model.Business_ListGuid = row["Business_ListGuid"].ToString();
                    model.ID = row["ID"].ToString();
                    model.IName = row["IName"].ToString();
                    model.INum = (decimal?)row["INum"];
                    model.IPrice = (decimal?)row["IPrice"];
                    model.IAgio = (decimal?)row["IAgio"];
                    model.ITotal = (decimal?)row["ITotal"];
                    model.IType = row["IType"].ToString();
                    // CardTechnicAutoID links the line to a Customer_Card_Technic row. AddNum and
                    // CutNum use it as their AutoID key.
                    model.CardTechnicAutoID = (int?)row["CardTechnicAutoID"];
                    model.IRemark = row["IRemark"].ToString();
                   
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得产品销售数据列表
        /// </summary>
        public List<Business_Product> GetProductMx(string strWhere)
        {
            DataTable dt = query.SelectData("*", "Business_Product", strWhere, "");
            List<Business_Product> modelList = new List<Business_Product>();
            if (dt.Rows.Count > 0)
            {
                Business_Product model;

                foreach (DataRow row in dt.Rows)
                {
                    model = new Business_Product();
                    model.AutoID = (int?)row["AutoID"];
                    model.BusinessGuid = row["BusinessGuid"].ToString();
                    model.Business_ListGuid = row["Business_ListGuid"].ToString();
                    model.ID = row["ID"].ToString();
                    model.IName = row["IName"].ToString();
                    model.INum = (decimal?)row["INum"];
                    model.IPrice = (decimal?)row["IPrice"];
                    model.IAgio = (decimal?)row["IAgio"];
                    model.ITotal = (decimal?)row["ITotal"];
                    model.IType = row["IType"].ToString();
                    model.IRemark = row["IRemark"].ToString();
                   
                    modelList.Add(model);
                }
            }
            return modelList;
        }


        public List<Business_List_Deduct> GetDeductMx(string strWhere)
        {
            // The joins let strWhere filter on columns of Business and SalesMx, such as a bill's
            // BusinessGuid, while only Business_List_Deduct columns are returned.
            DataTable dt = query.SelectData("Business_List_Deduct.*", "(Business INNER JOIN  SalesMx ON Business.BusinessGuid =  SalesMx.BusinessGuid) INNER JOIN Business_List_Deduct ON  SalesMx.Business_ListGuid = Business_List_Deduct.Business_ListGuid", strWhere, "");

            List<Business_List_Deduct> modelList = new List<Business_List_Deduct>();
            if (dt.Rows.Count > 0)
            {
                Business_List_Deduct model;

                foreach (DataRow row in dt.Rows)
                {
                    model = new Business_List_Deduct();
                    model.AutoID = (int?)row["AutoID"];
                    model.Business_ListGuid = row["Business_ListGuid"].ToString();
                    model.DeductID = (int?)row["DeductID"];
                    model.WorkPost = row["WorkPost"].ToString();
                    model.EmployeeID = row["EmployeeID"].ToString();
                    model.EmployeeName = row["EmployeeName"].ToString();
                    model.IsDesignate = (bool?)row["IsDesignate"];
                    model.DeductMoney = (decimal?)row["DeductMoney"];
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        #endregion ExtensionMethod

        #region SQLMethod

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubling each single quote keeps a value inside its '...' literal. For example,
            // O'Neil becomes O''Neil. A null input returns null, which adds nothing when
            // concatenated. Numbers, dates and booleans in this class are concatenated without
            // passing through this method.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Business_Add(Cyribex.Model.Business model)
        {
            // strSql1 collects column names and strSql2 collects values. Both are appended inside
            // the same if blocks, so the n-th column always pairs with the n-th value. Null fields
            // are left out of the insert entirely.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.BusinessGuid != null)
            {
                strSql1.Append("BusinessGuid,");
                strSql2.Append("'" + SafeSql(model.BusinessGuid) + "',");
            }
            if (model.BusinessID != null)
            {
                strSql1.Append("BusinessID,");
                strSql2.Append("" + model.BusinessID + ",");
            }
            if (model.HandNum != null)
            {
                strSql1.Append("HandNum,");
                strSql2.Append("'" + SafeSql(model.HandNum) + "',");
            }
            if (model.UserID != null)
            {
                strSql1.Append("UserID,");
                // UserID is written inside quotes even though it is read back as an int in
                // GetModel.
                strSql2.Append("'" + model.UserID + "',");
            }
            if (model.UserName != null)
            {
                strSql1.Append("UserName,");
                strSql2.Append("'" + SafeSql(model.UserName) + "',");
            }
            if (model.BusinessDate != null)
            {
                strSql1.Append("BusinessDate,");
                // DateTime and decimal values are turned into text with the current culture's
                // formatting when they are concatenated.
                strSql2.Append("'" + model.BusinessDate + "',");
            }
            if (model.BusinessTime != null)
            {
                strSql1.Append("BusinessTime,");
                strSql2.Append("'" + SafeSql(model.BusinessTime) + "',");
            }
            if (model.CustomerID != null)
            {
                strSql1.Append("CustomerID,");
                strSql2.Append("'" + SafeSql(model.CustomerID) + "',");
            }
            if (model.CustomerType != null)
            {
                strSql1.Append("CustomerType,");
                strSql2.Append("'" + SafeSql(model.CustomerType) + "',");
            }
            if (model.CardSN != null)
            {
                strSql1.Append("CardSN,");
                strSql2.Append("'" + SafeSql(model.CardSN) + "',");
            }
            if (model.Totals != null)
            {
                strSql1.Append("Totals,");
                strSql2.Append("" + model.Totals + ",");
            }
            if (model.PayCash != null)
            {
                strSql1.Append("PayCash,");
                strSql2.Append("" + model.PayCash + ",");
            }
            if (model.PayVisa != null)
            {
                strSql1.Append("PayVisa,");
                strSql2.Append("" + model.PayVisa + ",");
            }
            if (model.PayGift != null)
            {
                strSql1.Append("PayGift,");
                strSql2.Append("" + model.PayGift + ",");
            }
            if (model.KeepAccounts != null)
            {
                strSql1.Append("KeepAccounts,");
                strSql2.Append("" + model.KeepAccounts + ",");
            }
            if (model.PayCard != null)
            {
                strSql1.Append("PayCard,");
                strSql2.Append("" + model.PayCard + ",");
            }
            if (model.TechnicSale != null)
            {
                strSql1.Append("TechnicSale,");
                strSql2.Append("" + model.TechnicSale + ",");
            }
            if (model.ProductSale != null)
            {
                strSql1.Append("ProductSale,");
                strSql2.Append("" + model.ProductSale + ",");
            }
            if (model.CardSale != null)
            {
                strSql1.Append("CardSale,");
                strSql2.Append("" + model.CardSale + ",");
            }
            if (model.CardStore != null)
            {
                strSql1.Append("CardStore,");
                strSql2.Append("" + model.CardStore + ",");
            }
            if (model.State != null)
            {
                strSql1.Append("State,");
                // bool.ToString produces True or False, which is written here inside quotes.
                strSql2.Append("'" + model.State + "',");
            }
            if (model.SalonName != null)
            {
                strSql1.Append("SalonName,");
                strSql2.Append("'" + SafeSql(model.SalonName) + "',");
            }
            if (model.Remark != null)
            {
                strSql1.Append("Remark,");
                strSql2.Append("'" + SafeSql(model.Remark) + "',");
            }
            if (model.Promotion != null)
            {
                strSql1.Append("Promotion,");
                strSql2.Append("'" + SafeSql(model.Promotion) + "',");
            }
            if (model.StoreAmount != null)
            {
                strSql1.Append("StoreAmount,");
                // StoreAmount and RemoveOdd are also written inside quotes.
                strSql2.Append("'" + model.StoreAmount + "',");
            }
            if (model.RemoveOdd != null)
            {
                strSql1.Append("RemoveOdd,");
                strSql2.Append("'" + model.RemoveOdd + "',");
            }
            strSql.Append("insert into Business(");
            // Remove(Length - 1) drops the trailing comma. If every field were null, Length - 1
            // would be -1 and Remove would throw ArgumentOutOfRangeException.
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
        public string Business_Product_Add(Business_Product model)
        {
            // Uses the same paired column/value builders as Business_Add. A line is linked to its
            // bill by BusinessGuid and to its deduction rows by Business_ListGuid.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql1 = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql2 = new System.Text.StringBuilder();
            if (model.BusinessGuid != null)
            {
                strSql1.Append("BusinessGuid,");
                strSql2.Append("'" + SafeSql(model.BusinessGuid) + "',");
            }
            if (model.Business_ListGuid != null)
            {
                strSql1.Append("Business_ListGuid,");
                strSql2.Append("'" + SafeSql(model.Business_ListGuid) + "',");
            }
            if (model.ID != null)
            {
                strSql1.Append("ID,");
                strSql2.Append("'" + SafeSql(model.ID) + "',");
            }
            if (model.IName != null)
            {
                strSql1.Append("IName,");
                strSql2.Append("'" + SafeSql(model.IName) + "',");
            }
            if (model.INum != null)
            {
                strSql1.Append("INum,");
                strSql2.Append("" + model.INum + ",");
            }
            if (model.IPrice != null)
            {
                strSql1.Append("IPrice,");
                strSql2.Append("" + model.IPrice + ",");
            }
            if (model.IAgio != null)
            {
                strSql1.Append("IAgio,");
                strSql2.Append("" + model.IAgio + ",");
            }
            if (model.ITotal != null)
            {
                strSql1.Append("ITotal,");
                strSql2.Append("" + model.ITotal + ",");
            }
            if (model.IType != null)
            {
                strSql1.Append("IType,");
                strSql2.Append("'" + SafeSql(model.IType) + "',");
            }
            if (model.IRemark != null)
            {
                strSql1.Append("IRemark,");
                strSql2.Append("'" + SafeSql(model.IRemark) + "',");
            }
            strSql.Append("insert into Business_Product(");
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
        public string Business_Technic_Add(Business_Technic model)
        {
            // Same pattern as Business_Product_Add, plus CardTechnicAutoID, which is written
            // unquoted when present.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql1 = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql2 = new System.Text.StringBuilder();
            if (model.BusinessGuid != null)
            {
                strSql1.Append("BusinessGuid,");
                strSql2.Append("'" + SafeSql(model.BusinessGuid) + "',");
            }
            if (model.Business_ListGuid != null)
            {
                strSql1.Append("Business_ListGuid,");
                strSql2.Append("'" + SafeSql(model.Business_ListGuid) + "',");
            }
            if (model.ID != null)
            {
                strSql1.Append("ID,");
                strSql2.Append("'" + SafeSql(model.ID) + "',");
            }
            if (model.IName != null)
            {
                strSql1.Append("IName,");
                strSql2.Append("'" + SafeSql(model.IName) + "',");
            }
            if (model.INum != null)
            {
                strSql1.Append("INum,");
                strSql2.Append("" + model.INum + ",");
            }
            if (model.IPrice != null)
            {
                strSql1.Append("IPrice,");
                strSql2.Append("" + model.IPrice + ",");
            }
            if (model.IAgio != null)
            {
                strSql1.Append("IAgio,");
                strSql2.Append("" + model.IAgio + ",");
            }
            if (model.ITotal != null)
            {
                strSql1.Append("ITotal,");
                strSql2.Append("" + model.ITotal + ",");
            }
            if (model.IType != null)
            {
                strSql1.Append("IType,");
                strSql2.Append("'" + SafeSql(model.IType) + "',");
            }
            if (model.CardTechnicAutoID != null)
            {
                strSql1.Append("CardTechnicAutoID,");
                strSql2.Append("" + model.CardTechnicAutoID + ",");
            }
            if (model.IRemark != null)
            {
                strSql1.Append("IRemark,");
                strSql2.Append("'" + SafeSql(model.IRemark) + "',");
            }
            strSql.Append("insert into Business_Technic(");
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
        public string Business_Card_Add(Cyribex.Model.Business_Card model)
        {
            // Same pattern again, for card sales and stored-value lines. CardSN ties the line to a
            // Customer_Card row.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.BusinessGuid != null)
            {
                strSql1.Append("BusinessGuid,");
                strSql2.Append("'" + SafeSql(model.BusinessGuid) + "',");
            }
            if (model.Business_ListGuid != null)
            {
                strSql1.Append("Business_ListGuid,");
                strSql2.Append("'" + SafeSql(model.Business_ListGuid) + "',");
            }
            if (model.ID != null)
            {
                strSql1.Append("ID,");
                strSql2.Append("'" + SafeSql(model.ID) + "',");
            }
            if (model.IName != null)
            {
                strSql1.Append("IName,");
                strSql2.Append("'" + SafeSql(model.IName) + "',");
            }
            if (model.INum != null)
            {
                strSql1.Append("INum,");
                strSql2.Append("" + model.INum + ",");
            }
            if (model.IPrice != null)
            {
                strSql1.Append("IPrice,");
                strSql2.Append("" + model.IPrice + ",");
            }
            if (model.IAgio != null)
            {
                strSql1.Append("IAgio,");
                strSql2.Append("" + model.IAgio + ",");
            }
            if (model.ITotal != null)
            {
                strSql1.Append("ITotal,");
                strSql2.Append("" + model.ITotal + ",");
            }
            if (model.IType != null)
            {
                strSql1.Append("IType,");
                strSql2.Append("'" + SafeSql(model.IType) + "',");
            }
            if (model.CardSN != null)
            {
                strSql1.Append("CardSN,");
                strSql2.Append("'" + SafeSql(model.CardSN) + "',");
            }
            if (model.CardFund != null)
            {
                strSql1.Append("CardFund,");
                strSql2.Append("" + model.CardFund + ",");
            }
            if (model.IsDel != null)
            {
                strSql1.Append("IsDel,");
                // IsDel is written bare as True or False.
                strSql2.Append("" + model.IsDel + ",");
            }
            if (model.IRemark != null)
            {
                strSql1.Append("IRemark,");
                strSql2.Append("'" + SafeSql(model.IRemark) + "',");
            }
            strSql.Append("insert into Business_Card(");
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
        public string Customer_Card_Add(Cyribex.Model.Customer_Card model)
        {
            // Inserts the Customer_Card row for a newly sold card. CardBalance is included only
            // when it is not null.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.CardSN != null)
            {
                strSql1.Append("CardSN,");
                strSql2.Append("'" + SafeSql(model.CardSN) + "',");
            }
            if (model.CardGuid != null)
            {
                strSql1.Append("CardGuid,");
                strSql2.Append("'" + SafeSql(model.CardGuid) + "',");
            }
            if (model.CardName != null)
            {
                strSql1.Append("CardName,");
                strSql2.Append("'" + SafeSql(model.CardName) + "',");
            }
            if (model.CardBalance != null)
            {
                strSql1.Append("CardBalance,");
                strSql2.Append("" + model.CardBalance + ",");
            }
            if (model.CustomerID != null)
            {
                strSql1.Append("CustomerID,");
                strSql2.Append("'" + SafeSql(model.CustomerID) + "',");
            }
            if (model.CardPassword != null)
            {
                strSql1.Append("CardPassword,");
                strSql2.Append("'" + SafeSql(model.CardPassword) + "',");
            }
            if (model.CardState != null)
            {
                strSql1.Append("CardState,");
                strSql2.Append("'" + SafeSql(model.CardState) + "',");
            }
            if (model.BuyCardDate != null)
            {
                strSql1.Append("BuyCardDate,");
                // BuyCardDate is formatted through the current culture, as BusinessDate is.
                strSql2.Append("'" + model.BuyCardDate + "',");
            }           
            strSql.Append("insert into Customer_Card(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            return strSql.ToString();
        }

        /// <summary>
        /// 卡片储值，更新卡片余额
        /// </summary>
        public string CardStore(Cyribex.Model.Business_Card model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UpDate Customer_Card Set ");

            // The balance is raised relative to its stored value. For example, a balance of 100
            // with CardFund 50 becomes 150.
            strSql.Append("CardBalance = CardBalance + " + model.CardFund + ",");

            // With only one SET item, the last comma is the one just appended, so removing it
            // leaves a valid SET clause before the WHERE is added.
            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CardSN='" + SafeSql(model.CardSN) + "' ");
            return strSql.ToString();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Customer_Card_Technic_Add(Customer_Card_Technic model)
        {
            // Inserts one item row for a card. The bought count and the spare count are taken
            // separately from the model, and nothing here makes them equal.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql1 = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql2 = new System.Text.StringBuilder();
            if (model.CardSN != null)
            {
                strSql1.Append("CardSN,");
                strSql2.Append("'" + SafeSql(model.CardSN) + "',");
            }
            if (model.CardName != null)
            {
                strSql1.Append("CardName,");
                strSql2.Append("'" + SafeSql(model.CardName) + "',");
            }
            if (model.IGuid != null)
            {
                strSql1.Append("IGuid,");
                strSql2.Append("'" + SafeSql(model.IGuid) + "',");
            }
            if (model.TechnicID != null)
            {
                strSql1.Append("TechnicID,");
                strSql2.Append("'" + SafeSql(model.TechnicID) + "',");
            }
            if (model.TechnicName != null)
            {
                strSql1.Append("TechnicName,");
                strSql2.Append("'" + SafeSql(model.TechnicName) + "',");
            }
            if (model.TechnicBuyNum != null)
            {
                strSql1.Append("TechnicBuyNum,");
                strSql2.Append("" + model.TechnicBuyNum + ",");
            }
            if (model.AveragePrice != null)
            {
                strSql1.Append("AveragePrice,");
                strSql2.Append("" + model.AveragePrice + ",");
            }
            if (model.TechnicSpareNum != null)
            {
                strSql1.Append("TechnicSpareNum,");
                strSql2.Append("" + model.TechnicSpareNum + ",");
            }
            strSql.Append("insert into Customer_Card_Technic(");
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
        public string Business_List_Deduct_Add(Cyribex.Model.Business_List_Deduct model)
        {
            // Inserts one staff deduction row for a bill line, keyed by Business_ListGuid so that
            // Business_List_Deduct_Delete can remove it.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql1 = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql2 = new System.Text.StringBuilder();
            if (model.Business_ListGuid != null)
            {
                strSql1.Append("Business_ListGuid,");
                strSql2.Append("'" + SafeSql(model.Business_ListGuid) + "',");
            }
            if (model.DeductID != null)
            {
                strSql1.Append("DeductID,");
                strSql2.Append("" + model.DeductID + ",");
            }
            if (model.WorkPost != null)
            {
                strSql1.Append("WorkPost,");
                strSql2.Append("'" + SafeSql(model.WorkPost) + "',");
            }
            if (model.EmployeeID != null)
            {
                strSql1.Append("EmployeeID,");
                strSql2.Append("'" + SafeSql(model.EmployeeID) + "',");
            }
            if (model.EmployeeName != null)
            {
                strSql1.Append("EmployeeName,");
                strSql2.Append("'" + SafeSql(model.EmployeeName) + "',");
            }
            if (model.IsDesignate != null)
            {
                strSql1.Append("IsDesignate,");
                // IsDesignate is written bare as True or False.
                strSql2.Append("" + model.IsDesignate + ",");
            }
            if (model.DeductMoney != null)
            {
                strSql1.Append("DeductMoney,");
                strSql2.Append("" + model.DeductMoney + ",");
            }
            strSql.Append("insert into Business_List_Deduct(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            return strSql.ToString();
        }


        public string AddNum(Business_Technic model)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("update Customer_Card_Technic set ");

            // The increment is relative. For example, a spare count of 5 with INum 3 becomes 8.
            strSql.Append("TechnicSpareNum = TechnicSpareNum +" + model.INum + ",");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            // AutoID is compared with an unquoted number taken from CardTechnicAutoID.
            strSql.Append(" where AutoID=" + model.CardTechnicAutoID + " ");

            return strSql.ToString();
        }


        public string CardPay(Cyribex.Model.Business model)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("UpDate Customer_Card Set ");

            // Only the comma after the balance item is stripped below. The comma after CardState
            // stays as the separator between the two SET items.
            strSql.Append("CardState = '已使用',");
            // The balance is charged relative to its stored value. For example, 200 with PayCard
            // 80 becomes 120.
            strSql.Append("CardBalance = CardBalance -" + model.PayCard + ",");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CardSN='" + SafeSql(model.CardSN) + "' ");
            return strSql.ToString();
        }


        /// <summary>
        /// 结账，更新货存
        /// </summary>
        public void UpdateStock(List<Business_Product> list, bool IsInStock,ArrayList arr)
        {
            // Lines that share a ProductID are merged first so that each product gets exactly one
            // statement. Without the merge, two lines of a product missing from Stock would both
            // see Exists return false and both produce inserts, because the existence check reads
            // the database before the batch runs.
            bool found = false;
            List<Model.Stock> mxList = new List<Model.Stock>();


            // Every stock row is keyed by this configured salon name, whatever salon the sold
            // lines came from.
            string localHostName = ConfigHelper.GetConfiguration("LocalHostName");

            foreach (Business_Product item in list)
            {
                found = false;
                Model.Stock stock = new Model.Stock();
                stock.ProductID = item.ID;
                stock.ProductName = item.IName;
                stock.ProductNum = item.INum;
                stock.SalonName = localHostName;

                foreach (Model.Stock stockItem in mxList)
                {
                    if (stock.ProductID == stockItem.ProductID)
                    {
                        // The merged entry keeps the first line's ProductName. Adding a null INum
                        // makes the sum null.
                        stockItem.ProductNum = stockItem.ProductNum + stock.ProductNum;
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    mxList.Add(stock);
                }
            }

            foreach (Model.Stock item in mxList)
            {
                if (IsInStock == false)
                {
                    // The sign is flipped after merging, so each total is negated once. For
                    // example, a merged 5 becomes -5 for a sale, and stays 5 when stock is put
                    // back.
                    item.ProductNum = -item.ProductNum;
                }

                // A product that already has a stock row gets a relative update. Otherwise a new
                // row is inserted holding the signed quantity, which can be negative.
                if (dalStock.Exists(item.SalonName, item.ProductID))
                {
                    arr.Add(Stock_Update(item));
                }
                else
                {
                    arr.Add(Stock_Add(item));
                }
            }
           
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>        
        public string Stock_Add(Model.Stock model)
        {
            // Inserts a stock row for a salon and product that had none. For a sale, ProductNum
            // arrives already negated, so selling 2 units yields -2.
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
                strSql1.Append("ProductNum,");
                strSql2.Append("" + model.ProductNum + ",");
            }
            strSql.Append("insert into Stock(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            return strSql.ToString();
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public string Stock_Update(Model.Stock model)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("update Stock set ");

            // The relative change is applied to the stored quantity. SalonName and ProductID match
            // the key that dalStock.Exists checked.
            strSql.Append("ProductNum = ProductNum + " + model.ProductNum + " ");

            strSql.Append("where SalonName='" + SafeSql(model.SalonName) + "' and ProductID='" + SafeSql(model.ProductID) + "' ");

            return strSql.ToString();
        }




        public string Business_List_Deduct_Delete(string Business_ListGuid)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes every deduction row attached to the given bill line.
            strSql.Append("DELETE FROM Business_List_Deduct ");
            strSql.Append("Where Business_ListGuid='" + SafeSql(Business_ListGuid) + "'");
            return strSql.ToString();
        }

        public string CutNum(Business_Technic model)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("UPDATE Customer_Card_Technic SET ");

            // Subtracts relative to the stored count. For example, a spare count of 5 with INum 2
            // becomes 3.
            strSql.Append("TechnicSpareNum = TechnicSpareNum -" + model.INum + ",");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where AutoID=" + model.CardTechnicAutoID + " ");

            return strSql.ToString();
        }


        /// <summary>
        /// 按条件删除记录
        /// </summary>
        public string Business_Technic_Delete(string BusinessGuid)
        {
            StringBuilder strSql = new StringBuilder();
            // Deletes every technic line of the bill in one statement.
            strSql.Append("DELETE FROM Business_Technic ");
            strSql.Append("Where BusinessGuid='" + SafeSql(BusinessGuid) + "'");
            return strSql.ToString();
        }

        /// <summary>
        /// 按条件删除记录
        /// </summary>
        public string Business_Product_Delete(string BusinessGuid)
        {
            StringBuilder strSql = new StringBuilder();
            // Deletes every product line of the bill in one statement.
            strSql.Append("DELETE FROM Business_Product ");
            strSql.Append("Where BusinessGuid='" + SafeSql(BusinessGuid) + "'");
            return strSql.ToString();
        }

        /// <summary>
        /// 按条件删除记录
        /// </summary>
        public string Business_Card_Delete(string BusinessGuid)
        {
            StringBuilder strSql = new StringBuilder();
            // Deletes every card line of the bill in one statement.
            strSql.Append("DELETE FROM Business_Card ");
            strSql.Append("Where BusinessGuid='" + SafeSql(BusinessGuid) + "'");
            return strSql.ToString();
        }

        /// <summary>
        /// 按条件删除记录
        /// </summary>
        public string Customer_Card_Delete(string CardSN)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes every card row carrying this serial.
            strSql.Append("DELETE FROM Customer_Card ");
            strSql.Append("Where CardSN='" + SafeSql(CardSN) + "'");
            return strSql.ToString();
        }

        /// <summary>
        /// 按条件删除记录
        /// </summary>
        public string Customer_Card_Technic_Delete(string CardSN)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes every item row of the card carrying this serial.
            strSql.Append("DELETE FROM Customer_Card_Technic ");
            strSql.Append("Where CardSN='" + SafeSql(CardSN) + "'");
            return strSql.ToString();
        }

        /// <summary>
        /// 退回卡片储值
        /// </summary>
        public string BackStoreCard(Business_Card model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UpDate Customer_Card Set ");

            // Reverses CardStore. For example, a balance of 150 with CardFund 50 goes back to 100.
            strSql.Append("CardBalance = CardBalance - " + model.CardFund + ",");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CardSN='" + SafeSql(model.CardSN) + "' ");

            return strSql.ToString();
        }


        /// <summary>
        /// 退回卡片支付金额
        /// </summary>
        public string BackPayCard(Cyribex.Model.Business model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UpDate Customer_Card Set ");

            // Reverses CardPay's balance change by adding PayCard back, and writes the same '已使用'
            // state that CardPay writes.
            strSql.Append("CardState = '已使用',");
            strSql.Append("CardBalance = CardBalance +" + model.PayCard + ",");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CardSN='" + SafeSql(model.CardSN) + "' ");
            return strSql.ToString();
        }



        /// <summary>
        /// 结账更新客员档案
        /// </summary>
        public string UpdateState(Cyribex.Model.Business model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("Update Customer Set ");

            // The date comes from the clock when the statement is built and is formatted as a
            // current-culture short date inside quotes.
            strSql.Append("LastComeTime='" + DateTime.Now.ToShortDateString() + "',");
            // The comma after this item is followed by a space and is not the last one, so it
            // stays as a separator. Only the comma after TotalPoint is stripped below.
            strSql.Append("ComeToShopNum = ComeToShopNum + 1, ");
            strSql.Append("KeepAccountsSum = KeepAccountsSum + " + model.KeepAccounts + ",");
            // Consumption counts only technic and product sales, so card sales and stored value
            // are excluded. For example, 120 + 30 adds 150. Value throws InvalidOperationException
            // if either field is null.
            decimal conTotal = model.TechnicSale.Value + model.ProductSale.Value;
            strSql.Append("ConsumeTotal = ConsumeTotal + " + conTotal + ",");
            // Points are computed from the current configuration at the moment the statement is
            // built.
            strSql.Append("TotalPoint = TotalPoint + " + GetPoint(model) + ",");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CustomerID='" + SafeSql(model.CustomerID) + "' ");

            return strSql.ToString();
        }

        /// <summary>
        /// 退账更新客员档案
        /// </summary>
        public string BackState(Cyribex.Model.Business model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("Update Customer Set ");

            // Subtracts the same amounts UpdateState adds, except the visit count and
            // LastComeTime. Points are recomputed with the current configuration, not read from
            // anything stored.
            strSql.Append("KeepAccountsSum = KeepAccountsSum - " + model.KeepAccounts + ",");
            decimal conTotal = model.TechnicSale.Value + model.ProductSale.Value;
            strSql.Append("ConsumeTotal = ConsumeTotal - " + conTotal + ",");
            strSql.Append("TotalPoint = TotalPoint - " + GetPoint(model) + ",");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CustomerID='" + SafeSql(model.CustomerID) + "' ");

            return strSql.ToString();
        }

        /// <summary>
        /// 修改单号更新客员档案
        /// </summary>
        public string ReviseState(Cyribex.Model.Business model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("Update Customer Set ");

            // Adds back totals and points for a revised bill. The visit count and visit date are
            // left unchanged, because the visit was already counted at the original checkout.
            strSql.Append("KeepAccountsSum = KeepAccountsSum + " + model.KeepAccounts + ",");
            decimal conTotal = model.TechnicSale.Value + model.ProductSale.Value;
            strSql.Append("ConsumeTotal = ConsumeTotal + " + conTotal + ",");
            strSql.Append("TotalPoint = TotalPoint + " + GetPoint(model) + ",");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CustomerID='" + SafeSql(model.CustomerID) + "' ");

            return strSql.ToString();
        }

        /// <summary>
        /// 计算积分
        /// </summary>
        public int GetPoint(Cyribex.Model.Business model)
        {
            int pointByTotals = 0;

            // Boolean.Parse throws if a setting is missing or is not True or False. With
            // ManagePoint off, the bill earns 0 points.
            if (Boolean.Parse(ConfigHelper.GetConfiguration("ManagePoint")))
            {
                if (Boolean.Parse(ConfigHelper.GetConfiguration("TechnicPoint")))
                {
                    // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going
                    // to the even neighbour, so 10.5 gives 10 and 11.5 gives 12. A null amount
                    // gives 0.
                    pointByTotals += Convert.ToInt32(model.TechnicSale);
                }

                if (Boolean.Parse(ConfigHelper.GetConfiguration("ProductPoint")))
                {
                    pointByTotals += Convert.ToInt32(model.ProductSale);
                }

                if (Boolean.Parse(ConfigHelper.GetConfiguration("CardPoint")))
                {
                    pointByTotals += Convert.ToInt32(model.CardSale);
                }
                if (Boolean.Parse(ConfigHelper.GetConfiguration("StorePoint")))
                {
                    pointByTotals += Convert.ToInt32(model.CardStore);
                }

                // Integer division truncates. For example, 150 + 30 = 180 with PointValue 100
                // yields 1 point. A PointValue of 0 throws DivideByZeroException.
                return pointByTotals / int.Parse(ConfigHelper.GetConfiguration("PointValue"));
            }
            return 0;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public string Business_Update(Cyribex.Model.Business model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only non-null fields are written into SET. BusinessGuid is used only as the WHERE
            // key and is never changed here.
            strSql.Append("update Business set ");
          
          
            if (model.HandNum != null)
            {
                strSql.Append("HandNum='" + SafeSql(model.HandNum) + "',");
            }
            if (model.UserID != null)
            {
                strSql.Append("UserID='" + model.UserID + "',");
            }
            if (model.UserName != null)
            {
                strSql.Append("UserName='" + SafeSql(model.UserName) + "',");
            }
            if (model.BusinessDate != null)
            {
                strSql.Append("BusinessDate='" + model.BusinessDate + "',");
            }
            if (model.BusinessTime != null)
            {
                strSql.Append("BusinessTime='" + SafeSql(model.BusinessTime) + "',");
            }
            if (model.CustomerID != null)
            {
                strSql.Append("CustomerID='" + SafeSql(model.CustomerID) + "',");
            }
            if (model.CustomerType != null)
            {
                strSql.Append("CustomerType='" + SafeSql(model.CustomerType) + "',");
            }
            if (model.CardSN != null)
            {
                strSql.Append("CardSN='" + SafeSql(model.CardSN) + "',");
            }
            if (model.Totals != null)
            {
                strSql.Append("Totals=" + model.Totals + ",");
            }
            if (model.PayCash != null)
            {
                strSql.Append("PayCash=" + model.PayCash + ",");
            }
            if (model.PayVisa != null)
            {
                strSql.Append("PayVisa=" + model.PayVisa + ",");
            }
            if (model.PayGift != null)
            {
                strSql.Append("PayGift=" + model.PayGift + ",");
            }
            if (model.KeepAccounts != null)
            {
                strSql.Append("KeepAccounts=" + model.KeepAccounts + ",");
            }
            if (model.PayCard != null)
            {
                strSql.Append("PayCard=" + model.PayCard + ",");
            }
            if (model.TechnicSale != null)
            {
                strSql.Append("TechnicSale=" + model.TechnicSale + ",");
            }
            if (model.ProductSale != null)
            {
                strSql.Append("ProductSale=" + model.ProductSale + ",");
            }
            if (model.CardSale != null)
            {
                strSql.Append("CardSale=" + model.CardSale + ",");
            }
            if (model.CardStore != null)
            {
                strSql.Append("CardStore=" + model.CardStore + ",");
            }
            if (model.State != null)
            {
                // State is written bare as True or False here, unlike the quoted form Business_Add
                // uses.
                strSql.Append("State=" + model.State + ",");
            }
            if (model.Remark != null)
            {
                strSql.Append("Remark='" + SafeSql(model.Remark) + "',");
            }
            if (model.Promotion != null)
            {
                strSql.Append("Promotion='" + SafeSql(model.Promotion) + "',");
            }
            if (model.StoreAmount != null)
            {
                strSql.Append("StoreAmount='" + model.StoreAmount + "',");
            }
            if (model.RemoveOdd != null)
            {
                strSql.Append("RemoveOdd='" + model.RemoveOdd + "',");
            }

            // Drops the comma after the last SET item. If no field is non-null, LastIndexOf
            // returns -1 and Remove throws ArgumentOutOfRangeException.
            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where BusinessGuid='" + SafeSql(model.BusinessGuid) + "' ");

            return strSql.ToString();
        }


        /// <summary>
        /// 更新卡号
        /// </summary>
        public string Business_ChangeCardSN(string newCardSN, string oldCardSN)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Business Set ");

            // Every Business row with the old serial is repointed. The three builders that follow
            // differ from this one only in the table they update.
            strSql.Append("CardSN = '" + SafeSql(newCardSN) + "',");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CardSN='" + SafeSql(oldCardSN) + "' ");
            return strSql.ToString();
        }

        /// <summary>
        /// 更新卡号
        /// </summary>
        public string Business_Card_ChangeCardSN(string newCardSN, string oldCardSN)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Business_Card Set ");

            // Repoints the card sale and stored-value lines that carry the old serial.
            strSql.Append("CardSN = '" + SafeSql(newCardSN) + "',");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CardSN='" + SafeSql(oldCardSN) + "' ");
            return strSql.ToString();
        }


        /// <summary>
        /// 更新卡号
        /// </summary>
        public string Customer_Card_ChangeCardSN(string newCardSN, string oldCardSN)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Customer_Card Set ");

            // Renames the card row itself.
            strSql.Append("CardSN = '" + SafeSql(newCardSN) + "',");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CardSN='" + SafeSql(oldCardSN) + "' ");
            return strSql.ToString();
        }



        /// <summary>
        /// 更新卡号
        /// </summary>
        public string Customer_Card_Technic_ChangeCardSN(string newCardSN, string oldCardSN)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Customer_Card_Technic Set ");

            // Repoints the card's item rows so they stay linked to the renamed card.
            strSql.Append("CardSN = '" + SafeSql(newCardSN) + "',");

            int ix = strSql.ToString().LastIndexOf(",");
            strSql.Remove(ix, 1);

            strSql.Append(" where CardSN='" + SafeSql(oldCardSN) + "' ");
            return strSql.ToString();
        }

        #endregion
    }
}
