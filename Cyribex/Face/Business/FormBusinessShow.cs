/*
 * Shows one saved bill read-only and prints it as a receipt. The constructor that takes the bill
 * key stores the key and builds the two tables and their relation. Nothing is read until Load runs
 * NoteShow. NoteShow reads the bill header first, then the customer, the card, the card type and
 * the card's remaining treatments into labels and a grid. It then appends card, service and
 * product lines to Business_List, and last adds the staff rows to Business_List_Deduct. The staff
 * grid is filtered to the line selected in dgvSale. Printing reads the filled labels and boxes
 * back as report parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Cyribex.ComponentLibrary;
using Cyribex.Face.BaseInfo.Customer;
using Cyribex.Face.QueryForm;
using Cyribex.Face.Report;
using Cyribex.Model;
using Cyribex.Utility;
using Cyribex.Common;
using Cyribex.BLL;

namespace Cyribex.Face.Business
{
    /// <summary>
    /// This read-only view of one saved bill holds its list lines and their staff in two related
    /// tables. The bill header, customer, card and remaining treatments go into labels and a grid.
    /// </summary>
    public class FormBusinessShow : Cyribex.MdiFormLibrary.BaseForm
    {
        #region 字段
        /// <summary>
        /// This holds Business_List and Business_List_Deduct, joined by the Business_Deduct
        /// relation. The same set is handed to the receipt printer.
        /// </summary>
        protected DataSet ds = new DataSet();

        /// <summary>
        /// The bill's numeric key, passed to GetModel in BusinessShow. With the parameterless
        /// constructor it stays 0.
        /// </summary>
        private int businessID;

        /// <summary>
        /// This keeps the last parameter set built for printing. It is rebuilt on each print.
        /// </summary>
        private ReportParameter[] param;
        #endregion


        #region 窗体构造函数
        /// <summary>
        /// This sets up the controls only, with no tables or relation. The load path reads those,
        /// and only the other constructor builds them.
        /// </summary>
        public FormBusinessShow()
        {
            // This must run before KeepTextBoxWidths, because the text boxes it widens are created
            // here.
            InitializeComponent();
            KeepTextBoxWidths();
        }
        /// <summary>
        /// Only stores the key and builds the empty schema. Reading the database waits until the
        /// form's Load event.
        /// </summary>
        public FormBusinessShow(int businessID)
        {
            // This must come first, because CreateRelation binds the designer's binding sources
            // and those exist only after this call.
            InitializeComponent();
            KeepTextBoxWidths();
            // Nothing reads the key until NoteShow calls BusinessShow.
            this.businessID = businessID;

            // Order matters. Both tables must exist before CreateRelation looks them up by name.
            CreateDtBusiness_List();

            CreateDtBusiness_List_Deduct();

            CreateRelation();
        }
        #endregion


        /// <summary>
        /// Mono lays a tool strip's text box out at its text's width, so each keeps a minimum width.
        /// </summary>
        private void KeepTextBoxWidths()
        {
            // These are the hand-number box and the five payment boxes, all set read-only by the
            // designer.
            KeepTextBoxWidths(txtHandNum, txtPayCash, txtPayVisa, txtPayGift, txtKeepAccounts, txtPayCard);
        }

        /// <summary>
        /// Being protected and static, it can be applied to any tool strip text boxes, including
        /// those of a derived form.
        /// </summary>
        protected static void KeepTextBoxWidths(params ToolStripTextBox[] boxes)
        {
            foreach (ToolStripTextBox box in boxes)
            {
                // A zero height in MinimumSize sets no height limit, so only the width is held at
                // 80 pixels. That matches the designer width of the payment boxes.
                box.TextBox.MinimumSize = new Size(80, 0);
            }
        }

        #region   窗体加载
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FormBusinessShow_Load(object sender, EventArgs e)
        {
            // All loading happens here rather than in the constructor, so the designer-built
            // controls are in place first.
            NoteShow();

        }
        #endregion


        #region 事件处理
        /// <summary>
        /// 续加数量查看
        /// </summary>
        private void btnFillNumView_Click(object sender, EventArgs e)
        {
            // lblCardSN is empty when the bill has no card, so the query then matches CardSN equal
            // to an empty string.
            SqlCondition condition1 = new SqlCondition(SqlCompareOper.Equal, "CardSN", lblCardSN.Text, "AND");

            // This literal must match the IType text stored for count top-ups.
            SqlCondition condition2 = new SqlCondition(SqlCompareOper.Equal, "IType", "续加次数", "AND");

            // The two conditions together select the top-up records of this one card.
            List<SqlCondition> conditions = new List<SqlCondition>();
            conditions.Add(condition1);
            conditions.Add(condition2);

            FormDeductNumMx form = new FormDeductNumMx(conditions, "续加记录");

            // ShowDialog blocks until the record window closes. A form shown this way is not
            // disposed on close, so Dispose follows.
            form.ShowDialog();
            form.Dispose();
        }
        /// <summary>
        /// 扣减数量查看
        /// </summary>
        private void btnDeductNumView_Click(object sender, EventArgs e)
        {
            // This is the same card filter as the top-up view, paired with the deduction type
            // below.
            SqlCondition condition1 = new SqlCondition(SqlCompareOper.Equal, "CardSN", lblCardSN.Text, "AND");

            // This literal must match the IType text stored for count deductions.
            SqlCondition condition2 = new SqlCondition(SqlCompareOper.Equal, "IType", "扣减次数", "AND");

            List<SqlCondition> conditions = new List<SqlCondition>();
            conditions.Add(condition1);
            conditions.Add(condition2);

            FormDeductNumMx form = new FormDeductNumMx(conditions, "扣减次数");

            form.ShowDialog();
            form.Dispose();
        }
        /// <summary>
        /// 显示顾客详细资料
        /// </summary>
        private void btnCustomerInfoView_Click(object sender, EventArgs e)
        {
            // lblCustomerID is filled before this button is enabled, and the button is enabled
            // only when the bill has a customer.
            FormCustomerInfo WindowInstance = new FormCustomerInfo(lblCustomerID.Text);

            // This is modal like the record windows, and is disposed explicitly after it closes.
            WindowInstance.ShowDialog();
            WindowInstance.Dispose();
        }
        /// <summary>
        /// 单据打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The work is in the public PrintBusiness, so the same receipt can be printed without
            // the button.
            PrintBusiness();
        }
        /// <summary>
        /// 单据打印
        /// </summary>
        public void PrintBusiness()
        {
            // The printer gets the whole data set, both tables, as they stand after loading.
            TicketPrint print = new TicketPrint(ds);

            // The TicketPrint must exist before the parameters are built, because the header and
            // footer come from its printSet. PrintTicket receives all 16 parameters in the order
            // built.
            print.PrintTicket(SetReportParameter(print));
        }
        #endregion


        #region 设置报表参数
        /// <summary>
        /// 设置报表参数
        /// </summary>
        private ReportParameter[] SetReportParameter(TicketPrint ticketPrint)
        {
            // The bill's own number, as shown (the cashier shows the number of the bill it saved).
            ReportParameter PID = new ReportParameter("ID", lblBusinessID.Text);
            // Header and Footer come from the printer's settings rather than from the bill.
            ReportParameter PHeader = new ReportParameter("Header", ticketPrint.printSet.Header);
            // The report's BusinessID parameter carries the hand number, not the numeric ID.
            ReportParameter PBusinessID = new ReportParameter("BusinessID", txtHandNum.Text);
            // This label holds the bill's own date and time, set in BusinessShow, not the current
            // time.
            ReportParameter PTime = new ReportParameter("Time", StatusLabelNowTime.Text);
            // This is the user signed in now, not the operator who saved the bill.
            ReportParameter PUserName = new ReportParameter("UserName", Cyribex.BLL.UserManage.CurrentUser.UserName);
            // This is empty when the bill has no customer, since the label then keeps its blank
            // designer text.
            ReportParameter PCustomerName = new ReportParameter("CustomerName", lblCustomerName.Text);
            // This is the label that CustomerCardShow overwrites with the card record's number,
            // and it is empty when there is no card.
            ReportParameter PCardSN = new ReportParameter("CardSN", lblCardSN.Text);
            // The customer's total points, as text set by CustomerShow.
            ReportParameter PTotalPoint = new ReportParameter("TotalPoint", lblPoint.Text);
            // The F-formatted balance, blank without a card.
            ReportParameter PCardBalance = new ReportParameter("CardBalance", lblCardBalance.Text);
            // The bill total from the header, already N2 text, for example "1,234.50".
            ReportParameter PTotals = new ReportParameter("Totals", lblSum.Text);
            // The payment amounts go out as the same N2 text the boxes show, not as numbers.
            ReportParameter PPayCash = new ReportParameter("PayCash", txtPayCash.Text);
            ReportParameter PPayVisa = new ReportParameter("PayVisa", txtPayVisa.Text);
            ReportParameter PPayGift = new ReportParameter("PayGift", txtPayGift.Text);
            ReportParameter PKeepAccounts = new ReportParameter("KeepAccounts", txtKeepAccounts.Text);
            ReportParameter PPayCard = new ReportParameter("PayCard", txtPayCard.Text);
            ReportParameter PFooter = new ReportParameter("Footer", ticketPrint.printSet.Footer);

            // The order here is the order the report receives. The names must match the parameters
            // defined in the report.
            param = new ReportParameter[]{PID,PHeader,PBusinessID,
                   PTime,PUserName,PCustomerName,PCardSN,PTotalPoint,PCardBalance,PTotals,PPayCash,
                   PPayVisa,PPayGift,PKeepAccounts,PPayCard,PFooter};
            // The array returned is the same one kept in param.
            return param;
        }
        #endregion


        #region 加载报表
        /// <summary>
        /// This shows the given table through the 80mm employee sales report, under the data source
        /// name that report expects.
        /// </summary>
        private void LoadReport(DataTable dt)
        {
            // The report reads the table through its DefaultView, so any filter or sort on that
            // view carries into the report.
            FormReport form = new FormReport(dt.DefaultView);
            // The path and the data source name must match the report file's own definition, or
            // the report finds no data.
            form.ReportPath = "EmployeeSaleMxReport_80mm.rdlc";
            form.ReportDataSourceName = "Mr_DataDataSet_DeductMx";
            form.ShowDialog();
            form.Dispose();
        }
        #endregion


        #region 单据项目列表
        /// <summary>
        /// 单据项目列表
        /// </summary>
        protected void CreateDtBusiness_List()
        {
            // Business_List holds every sold line of the bill, whatever its kind. The IType column
            // tells the kinds apart.
            DataTable dt = new DataTable();
            // This is the key that the Business_Deduct relation joins on, so each line needs its
            // own distinct value.
            dt.Columns.Add("Business_ListGuid", typeof(string));
            dt.Columns.Add("IGuid", typeof(string));
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("IName", typeof(string));
            // These three are decimal, so the expression columns below compute in decimal rather
            // than double.
            dt.Columns.Add("INum", typeof(decimal));
            dt.Columns.Add("IPrice", typeof(decimal));
            dt.Columns.Add("IAgio", typeof(decimal));
            // This is computed by the DataTable, and any DBNull operand makes it DBNull. IAgio is
            // a multiplier, not a percentage: 2 × 50.00 × 0.8 = 80.00.
            dt.Columns.Add("ITotal", typeof(decimal), "INum * IPrice * IAgio");
            dt.Columns.Add("CardSN", typeof(string));
            dt.Columns.Add("CardFund", typeof(decimal));
            dt.Columns.Add("CardTechnicAutoID", typeof(int));
            dt.Columns.Add("CardPassword", typeof(string));
            dt.Columns.Add("IType", typeof(string));
            dt.Columns.Add("IsDel", typeof(bool));
            dt.Columns.Add("Remark", typeof(string));

            // No loader here fills AveragePrice, so it stays DBNull on every line.
            dt.Columns.Add("AveragePrice", typeof(decimal));
            // This is the gross amount before discount. For example, 2 × 50.00 = 100.00.
            dt.Columns.Add("ISum", typeof(decimal), "INum * IPrice");
            // An expression may only name columns that already exist, so ISum and ITotal must be
            // added before this one. Example: ISum 100.00 − ITotal 80.00 = AgioSum 20.00.
            dt.Columns.Add("AgioSum", typeof(decimal), "ISum-ITotal");

            // The table is added unnamed first and renamed just below.
            ds.Tables.Add(dt);

            // Index 0 is only right because this method runs first in the constructor.
            // CreateRelation and the loaders find the table by this name.
            ds.Tables[0].TableName = "Business_List";
        }
 
        #endregion


        #region 做单人员列表
        /// <summary>
        /// 做单人员列表
        /// </summary>
        protected void CreateDtBusiness_List_Deduct()
        {
            // Business_List_Deduct holds one row per staff member credited on a list line.
            DataTable dt = new DataTable();
            // This is the child side of the relation, and each value must already exist in
            // Business_List.
            dt.Columns.Add("Business_ListGuid", typeof(string));
            dt.Columns.Add("DeductID", typeof(Int32));
            dt.Columns.Add("WorkPost", typeof(string));
            dt.Columns.Add("EmployeeID", typeof(string));
            dt.Columns.Add("EmployeeName", typeof(string));
            dt.Columns.Add("IsDesignate", typeof(bool));
            dt.Columns.Add("DeductMode", typeof(string));
            dt.Columns.Add("Designate", typeof(decimal));
            dt.Columns.Add("Rotate", typeof(decimal));
            dt.Columns.Add("Cost", typeof(decimal));
            dt.Columns.Add("DeductMoney", typeof(decimal));

            // This is added second, so it lands at index 1.
            ds.Tables.Add(dt);

            // Index 1 assumes CreateDtBusiness_List has already added its table.
            ds.Tables[1].TableName = "Business_List_Deduct";

        }
        #endregion


        #region 建立表关联
        /// <summary>
        /// 建立表关联
        /// </summary>
        protected void CreateRelation()
        {
            // The relation also creates a unique constraint on Business_List.Business_ListGuid and
            // a foreign key on the deduct table. So a list line whose guid repeats, across card,
            // service and product lines, throws when it is added. A deduct row whose guid matches
            // no list line also throws.
            DataRelation relation = new DataRelation("Business_Deduct",
                    ds.Tables["Business_List"].Columns["Business_ListGuid"], ds.Tables["Business_List_Deduct"].Columns["Business_ListGuid"]);

            // Adding the relation to the data set is the step that turns the constraints on, since
            // EnforceConstraints is true by default.
            ds.Relations.Add(relation);

            // dgvSale is bound to bindingSourceSale in the designer, so naming the table here
            // fills that grid.
            bindingSourceSale.DataSource = ds;
            bindingSourceSale.DataMember = "Business_List";
            // dgvWork shows only the staff rows of the list line selected in dgvSale. Mono's grid
            // shows a relation's child list blank, so the staff table is filtered on the line instead.
            bindingSourceWork.DataSource = ds;
            // The whole staff table is bound here. The handler below narrows it to one line by
            // filter.
            bindingSourceWork.DataMember = "Business_List_Deduct";
            // CurrentChanged follows the user's row selection in dgvSale.
            bindingSourceSale.CurrentChanged += new EventHandler(bindingSourceSale_CurrentChanged);
            // ListChanged also fires as the loaders add rows after this binding, so the filter is
            // set once the first line appears. The same handler fits both events because
            // ListChangedEventArgs derives from EventArgs.
            bindingSourceSale.ListChanged += new System.ComponentModel.ListChangedEventHandler(bindingSourceSale_CurrentChanged);
        }

        private void bindingSourceSale_CurrentChanged(object sender, EventArgs e)
        {
            // Current is null while the list is empty, and the cast then yields null.
            DataRowView line = (DataRowView)bindingSourceSale.Current;
            // With no current line, the filter compares the guid to an empty string, so no staff
            // rows are expected to show.
            bindingSourceWork.Filter = new SqlCondList { new SqlCondition(SqlCompareOper.Equal, "Business_ListGuid", line == null ? "" : line["Business_ListGuid"].ToString(), "AND") }.BuildCondition();
        }
        #endregion


        #region 单据显示
        /// <summary>
        /// Being virtual, a derived form can replace the whole load sequence.
        /// </summary>
        protected virtual void NoteShow()
        {
            // Collapse first. CustomerCardTechnicShow reopens the panel only when the card still
            // has treatments.
            splitContainer1.Panel1Collapsed = true;

            // This must run first. Every later step takes its keys, CustomerID, CardSN and
            // BusinessGuid, from this model.
            Cyribex.Model.Business businessModel = BusinessShow();

            // An empty CustomerID leaves the customer panel hidden.
            CustomerShow(businessModel.CustomerID);

            // This returns null when the bill has no card.
            Customer_Card customerCardModel = CustomerCardShow(businessModel.CardSN);

            // This relies on the null that CustomerCardShow returns when the bill has no card.
            CardInfoShow(customerCardModel);

            // This passes the header's card number, not the label that CustomerCardShow may have
            // rewritten.
            CustomerCardTechnicShow(businessModel.CardSN);

            // The three list loaders only append rows, so their order sets the row order in
            // dgvSale: card lines, then services, then products.
            CardMxShow(businessModel.BusinessGuid);

            // This gets the whole model, because service lines also need the bill's CardSN.
            TechnicMxShow(businessModel);

            // Products are appended after services, so they appear last among the list lines.
            ProductMxShow(businessModel.BusinessGuid);

            // This must stay last. Each deduct row needs its parent list line to be present
            // already, or the foreign key from the Business_Deduct relation rejects it.
            DeductMxShow(businessModel.BusinessGuid);
        }
        #endregion


        #region 单据明细
        /// <summary>
        /// Reads the bill header by businessID, copies it into the header, payment and status
        /// controls, and returns the model so NoteShow can pass its keys on.
        /// </summary>
        private Cyribex.Model.Business BusinessShow()
        {
            Cyribex.BLL.Business businessBll = new Cyribex.BLL.Business();

            // The result is used without a null check, so the key must name an existing bill.
            Cyribex.Model.Business model = businessBll.GetModel(businessID);


            // This label is printed as the receipt's ID.
            lblBusinessID.Text = model.BusinessID.ToString();
            // The hand number, printed as the receipt's BusinessID.
            txtHandNum.Text = model.HandNum;
            txtCustomerType.Text = model.CustomerType;
            StatusLabelUserID.Text = model.UserID.ToString();
            StatusLabelUserName.Text = model.UserName;
            // D and T are the long date and long time patterns of the current culture, so the text
            // varies by machine.
            StatusLabelNowTime.Text = string.Format("{0:D}", model.BusinessDate) + " " + string.Format("{0:T}", model.BusinessTime);
            // A first value that CustomerShow overwrites with the customer record's own ID when
            // there is a customer.
            lblCustomerID.Text = model.CustomerID;
            // A first value that CustomerCardShow overwrites when there is a card. If there is no
            // card it stays as written here.
            lblCardSN.Text = model.CardSN;
            // N2 adds group separators and two decimals: 1234.5 shows as 1,234.50 under a comma
            // culture. This text also goes to the receipt.
            txtPayCash.Text = string.Format("{0:N2}", model.PayCash);
            txtPayVisa.Text = string.Format("{0:N2}", model.PayVisa);
            txtPayGift.Text = string.Format("{0:N2}", model.PayGift);
            txtKeepAccounts.Text = string.Format("{0:N2}", model.KeepAccounts);
            txtPayCard.Text = string.Format("{0:N2}", model.PayCard);
            // The total is taken from the header, not summed from the list lines' ITotal values.
            lblSum.Text = string.Format("{0:N2}", model.Totals);
            lblRemark.Text = model.Remark;
            lblPromotion.Text = model.Promotion;

            return model;
        }
        #endregion


        #region 顾客基本资料
        /// <summary>
        /// Fills the customer panel from the customer record and makes it usable. A null CustomerID
        /// also passes the empty-string test and goes to the lookup.
        /// </summary>
        protected void CustomerShow(string CustomerID)
        {
            // Only an empty string skips the lookup. In that case the customer panel stays hidden
            // and the detail button stays disabled.
            if (CustomerID != string.Empty)
            {
                Cyribex.BLL.Customer customerBll = new Cyribex.BLL.Customer();
                // The model is used without a null check, so a CustomerID with no record would
                // fail on the next line.
                Cyribex.Model.Customer model = customerBll.GetModel(CustomerID);

                lblCustomerID.Text = model.CustomerID;
                lblCustomerName.Text = model.CustomerName;
                lblCustomerSex.Text = model.CustomerSex;
                // Format d is the culture's short date, without the time.
                lblCustomerBirthday.Text = string.Format("{0:d}", model.CustomerBirthday);
                // This label also feeds the receipt's TotalPoint.
                lblPoint.Text = model.TotalPoint.ToString();
                // A customer who has not come yet has no LastComeTime and shows it blank.
                lblLastComeTime.Text = string.Format("{0:d}", model.LastComeTime);
                lblComeToShopNum.Text = model.ComeToShopNum.ToString();
                // F uses the culture's default decimal count with no group separators, unlike the
                // N2 payment boxes. For example, 1234.5 shows as 1234.50.
                lblKeepAccountsSum.Text = string.Format("{0:F}", model.KeepAccountsSum);
                lblConsumeTotal.Text = string.Format("{0:F}", model.ConsumeTotal);

                // The designer starts this panel hidden and the detail button disabled. Only this
                // branch turns them on.
                panelCustomer.Visible = true;
                btnCustomerInfoView.Enabled = true;
            }
        }
        #endregion


        #region 卡片基本资料
        /// <summary>
        /// 卡片基本资料
        /// </summary>
        /// <returns>顾客卡明细</returns>
        protected Customer_Card CustomerCardShow(string CardSN)
        {
            // This stays null unless a card number is given.
            Customer_Card model = null;

            // Only an empty string skips the lookup. Null is returned then, and CardInfoShow uses
            // null as its "no card" signal.
            if (CardSN != string.Empty)
            {
                Cyribex.BLL.Customer bll = new Cyribex.BLL.Customer();

                // The card record is used without a null check, so a card number with no record
                // fails below.
                model = bll.GetModelCustomer_Card(CardSN);

                // This label, lblCardID and lblPayPwd are hidden in the designer. They hold values
                // for code only and are not shown.
                lblCardTechnicAutoID.Text = model.AutoID.ToString();
                lblCardID.Text = model.CardGuid;
                // This overwrites the number BusinessShow wrote with the card record's own number.
                // The record buttons and the receipt read this label.
                lblCardSN.Text = model.CardSN;
                lblCardName.Text = model.CardName;
                // .Value requires the card record to have a purchase date. A null date throws
                // InvalidOperationException.
                lblBuyCardDate.Text = model.BuyCardDate.Value.ToShortDateString();
                // This label feeds the receipt's CardBalance.
                lblCardBalance.Text = string.Format("{0:F}", model.CardBalance);
                lblPayPwd.Text = model.CardPassword;

                // The card panel is hidden in the designer and shown only for a bill with a card.
                panelCard.Visible = true;

            }

            // Returns the card record, or null when CardSN is empty.
            return model;
        }
        #endregion


        #region 卡片详细资料
        /// <summary>
        /// 卡片详细资料
        /// </summary>
        protected void CardInfoShow(Customer_Card customerCard)
        {
            // Null means the bill has no card, so the card price and discount labels keep their
            // designer values.
            if (customerCard != null)
            {
                // Looks up the card type that the customer's card was issued from, keyed by the
                // card's CardGuid.
                Cyribex.BLL.Card bll = new Cyribex.BLL.Card();

                Cyribex.Model.Card model = bll.GetModel(customerCard.CardGuid);

                // These labels hold the card type's key and fund, and both labels are hidden in
                // the designer.
                lblCardGuid.Text = model.IGuid;
                lblFund.Text = model.Fund.ToString();
                // Price uses F, so the result is fixed-point text at the culture's default
                // decimals.
                lblCardPrice.Text = string.Format("{0:F}", model.Price);
                // P0 multiplies by 100 and rounds, so 0.85 shows as 85 with a percent sign.
                lblTechnicAgio.Text = string.Format("{0:P0}", model.TechnicAgio);
                lblProductAgio.Text = string.Format("{0:P0}", model.ProductAgio);
            }
        }
        #endregion


        #region 顾客卡片内包含项目
        /// <summary>
        /// Fills the treatment grid in the top panel and shows the panel only when the card has
        /// treatments left.
        /// </summary>
        protected void CustomerCardTechnicShow(string CardSN)
        {
            // With no card there is nothing to list, and the treatment panel stays collapsed.
            if (CardSN == string.Empty)
            {
                return;
            }

            // The top panel is opened before the grid is filled (Mono remakes the columns of a grid
            // that becomes visible later), and a card with no treatments collapses it again.
            splitContainer1.Panel1Collapsed = false;
            // The helper returns false when the card has no treatment rows.
            if (!CardTechnicShow(dgvCard_Technic, CardSN))
            {
                splitContainer1.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// 卡片内包含项目列入表格（单据查看、顾客管理、顾客资料共用）
        /// </summary>
        /// <returns>卡片是否包含项目</returns>
        public static bool CardTechnicShow(DataGridView dgvCard_Technic, string CardSN)
        {
            // Runs a named list query, with the card condition passed as raw condition text.
            Cyribex.BLL.Query bll = new Cyribex.BLL.Query();

            // The card number is quoted into the condition text, so it goes through SafeSql first.
            DataTable dt = bll.GetList("CardSN = '" + SafeSql(CardSN) + "'", "顾客卡片包含项目列表");

            // With no rows the grid stays unbound and keeps its designer state.
            if (dt.Rows.Count > 0)
            {
                // This is added after the query returns, so the result must carry TechnicSpareNum
                // and AveragePrice. Example: 3 left × 120.00 = 360.00.
                dt.Columns.Add("SpareTotal", typeof(decimal), "TechnicSpareNum * AveragePrice");

                // AutoGenerateColumns is left at its default here, so each result column becomes a
                // grid column. The lines below look columns up by name, so the query must return
                // every name used, or the indexer returns null and the call throws.
                dgvCard_Technic.DataSource = dt;

                // The key and name columns are hidden, leaving the ID, name, price, remaining
                // count and remaining value visible.
                dgvCard_Technic.Columns["AutoID"].Visible = false;
                dgvCard_Technic.Columns["CardName"].Visible = false;
                dgvCard_Technic.Columns["IGuid"].Visible = false;
                dgvCard_Technic.Columns["TechnicBuyNum"].Visible = false;
                dgvCard_Technic.Columns["CardSN"].Visible = false;

                dgvCard_Technic.Columns["TechnicID"].HeaderText = "项目编号";
                dgvCard_Technic.Columns["TechnicName"].HeaderText = "包含项目";
                dgvCard_Technic.Columns["AveragePrice"].HeaderText = "单次价格";
                dgvCard_Technic.Columns["TechnicSpareNum"].HeaderText = "剩余次数";
                dgvCard_Technic.Columns["SpareTotal"].HeaderText = "剩余金额";

                // N0 shows whole counts, for example 3. C2 shows the culture's currency with two
                // decimals, for example 120.00 with its symbol.
                dgvCard_Technic.Columns["TechnicSpareNum"].DefaultCellStyle.Format = "N0";
                dgvCard_Technic.Columns["AveragePrice"].DefaultCellStyle.Format = "C2";
                dgvCard_Technic.Columns["SpareTotal"].DefaultCellStyle.Format = "C2";

                dgvCard_Technic.Columns["TechnicSpareNum"].DefaultCellStyle.ForeColor = Color.Red;

                dgvCard_Technic.Columns["TechnicName"].Width = 240;

                // Rows[0] exists because of the count check. The cell at column index 4 must be
                // visible, since DataGridView throws when CurrentCell is set to a hidden cell.
                dgvCard_Technic.CurrentCell = dgvCard_Technic.Rows[0].Cells[4];
            }

            // Callers use this result to decide whether to show the grid.
            return dt.Rows.Count > 0;
        }
        #endregion


        #region 充值消费
        /// <summary>
        /// Appends one Business_List row per card line of the bill, such as a card purchase or a
        /// top-up. The card number and fund come from the line itself.
        /// </summary>
        private void CardMxShow(string BusinessGuid)
        {
            Cyribex.BLL.Business bll = new Cyribex.BLL.Business();

            // Filters card lines by the bill's guid, with the guid quoted as a SQL literal.
            List<Business_Card> mxList = bll.GetCardMx("BusinessGuid='" + SafeSql(BusinessGuid) + "'");

            foreach (Business_Card item in mxList)
            {
                // NewRow only creates a row with this table's schema. The row joins the table, and
                // its computed columns take values, at Rows.Add.
                DataRow row = ds.Tables["Business_List"].NewRow();
                row["Business_ListGuid"] = item.Business_ListGuid;
                row["ID"] = item.ID;
                row["IName"] = item.IName;
                row["INum"] = item.INum;
                row["IPrice"] = item.IPrice;
                row["IAgio"] = item.IAgio;
                row["IType"] = item.IType;
                row["CardSN"] = item.CardSN;
                // Only card lines fill CardFund. Service and product lines leave it DBNull.
                row["CardFund"] = item.CardFund;
                // Rows.Add checks the relation's unique key and raises ListChanged, which updates
                // the staff filter.
                ds.Tables["Business_List"].Rows.Add(row);
            }
        }
        #endregion


        #region 项目明细
        /// <summary>
        /// Appends one Business_List row per service line. It needs the whole model because count
        /// lines carry the bill's card number.
        /// </summary>
        private void TechnicMxShow(Cyribex.Model.Business model)
        {
            Cyribex.BLL.Business bll = new Cyribex.BLL.Business();

            // The guid comes from the model here, not from a separate argument.
            List<Business_Technic> technicList = bll.GetTechnicMx("BusinessGuid='" + SafeSql(model.BusinessGuid) + "'");

            foreach (Business_Technic item in technicList)
            {
                DataRow row = ds.Tables["Business_List"].NewRow();
                row["Business_ListGuid"] = item.Business_ListGuid;
                row["ID"] = item.ID;
                row["IName"] = item.IName;
                row["INum"] = item.INum;
                row["IPrice"] = item.IPrice;
                row["IAgio"] = item.IAgio;
                row["IType"] = item.IType;

                // Only these two types carry a card number on a service line. Other service lines
                // leave CardSN as DBNull. The same literals are the IType filters used by the
                // record buttons.
                if (item.IType == "续加次数" || item.IType == "扣减次数")
                {
                    // The card number comes from the bill header, not from the service line.
                    row["CardSN"] = model.CardSN;
                }

                ds.Tables["Business_List"].Rows.Add(row);
            }
        }
        #endregion


        #region 产品明细
        /// <summary>
        /// Appends one Business_List row per product line. Products fill only the common columns,
        /// so CardSN and CardFund stay DBNull.
        /// </summary>
        private void ProductMxShow(string BusinessGuid)
        {
            Cyribex.BLL.Business bll = new Cyribex.BLL.Business();

            // The filter uses the same unqualified BusinessGuid form as the card and service
            // lookups.
            List<Business_Product> productList = bll.GetProductMx("BusinessGuid='" + SafeSql(BusinessGuid) + "'");

            foreach (Business_Product item in productList)
            {
                DataRow row = ds.Tables["Business_List"].NewRow();
                row["Business_ListGuid"] = item.Business_ListGuid;
                row["ID"] = item.ID;
                row["IName"] = item.IName;
                row["INum"] = item.INum;
                row["IPrice"] = item.IPrice;
                row["IAgio"] = item.IAgio;
                row["IType"] = item.IType;

                ds.Tables["Business_List"].Rows.Add(row);
            }
        }
        #endregion


        #region 做单人源明细

        /// <summary>
        /// Adds the staff rows for every line of the bill. It must follow all three list loaders.
        /// </summary>
        private void DeductMxShow(string BusinessGuid)
        {
            Cyribex.BLL.Business bll = new Cyribex.BLL.Business();

            // The guid column is qualified with the Business table name here, unlike the other
            // detail lookups.
            List<Business_List_Deduct> deductList = bll.GetDeductMx("Business.BusinessGuid='" + SafeSql(BusinessGuid) + "'");

            foreach (Business_List_Deduct item in deductList)
            {
                // The row is made from the child table, so the foreign key to the list lines
                // applies when it is added.
                DataRow row = ds.Tables["Business_List_Deduct"].NewRow();

                // This must equal the Business_ListGuid of a line already loaded, or Rows.Add
                // throws.
                row["Business_ListGuid"] = item.Business_ListGuid;
                row["DeductID"] = item.DeductID;
                row["WorkPost"] = item.WorkPost;
                row["EmployeeID"] = item.EmployeeID;
                row["EmployeeName"] = item.EmployeeName;
                // This bool feeds the staff grid's IsDesignate check column.
                row["IsDesignate"] = item.IsDesignate;
                // DeductMode, Designate, Rotate and Cost are not filled here and stay DBNull.
                row["DeductMoney"] = item.DeductMoney;

                // Each add raises ListChanged on the staff table. Rows show in dgvWork only if
                // their guid matches the current filter.
                ds.Tables["Business_List_Deduct"].Rows.Add(row);
            }
        }
        #endregion


        #region 条件文本转义
        /// <summary>
        /// 转义条件中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal: O'Hara
            // becomes O''Hara. Null is passed through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion


        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Owns the two binding sources and timer1, which the designer creates with this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the container releases the binding sources and timer1 along with the form's
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes the controls in its control tree.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control. It starts panelCustomer and panelCard hidden and
        /// btnCustomerInfoView disabled, and wires Load and the button clicks to the handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBusinessShow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            StatusLabelUserID = new System.Windows.Forms.ToolStripStatusLabel();
            StatusLabelUserName = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            StatusLabelNowTime = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripCustomer = new System.Windows.Forms.ToolStrip();
            btnCustomerInfoView = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            lblPoint = new System.Windows.Forms.Label();
            lblConsumeTotal = new System.Windows.Forms.Label();
            lblKeepAccountsSum = new System.Windows.Forms.Label();
            lblLastComeTime = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            lblComeToShopNum = new System.Windows.Forms.Label();
            lblCustomerSex = new System.Windows.Forms.Label();
            lblCustomerBirthday = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lblCardBalance = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            lblCardPrice = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            lblCardGuid = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            lblCardID = new System.Windows.Forms.Label();
            lblFund = new System.Windows.Forms.Label();
            lblCustomerName = new System.Windows.Forms.Label();
            lblCardTechnicAutoID = new System.Windows.Forms.Label();
            lblPayPwd = new System.Windows.Forms.Label();
            lblProductAgio = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            lblCustomerID = new System.Windows.Forms.Label();
            lblTechnicAgio = new System.Windows.Forms.Label();
            lblCardName = new System.Windows.Forms.Label();
            dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            toolStrip4 = new System.Windows.Forms.ToolStrip();
            btnPayCash = new System.Windows.Forms.ToolStripButton();
            txtPayCash = new System.Windows.Forms.ToolStripTextBox();
            btnPayVisa = new System.Windows.Forms.ToolStripButton();
            txtPayVisa = new System.Windows.Forms.ToolStripTextBox();
            btnPayGift = new System.Windows.Forms.ToolStripButton();
            txtPayGift = new System.Windows.Forms.ToolStripTextBox();
            btnKeepAccounts = new System.Windows.Forms.ToolStripButton();
            txtKeepAccounts = new System.Windows.Forms.ToolStripTextBox();
            btnPayCard = new System.Windows.Forms.ToolStripButton();
            txtPayCard = new System.Windows.Forms.ToolStripTextBox();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnPrint = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            groupBox3 = new System.Windows.Forms.GroupBox();
            btnDeductNumView = new System.Windows.Forms.Button();
            btnFillNumView = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            dgvWork = new System.Windows.Forms.DataGridView();
            WorkPost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DeductMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IsDesignate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bindingSourceWork = new System.Windows.Forms.BindingSource(components);
            panel3 = new System.Windows.Forms.Panel();
            lblRemark = new System.Windows.Forms.Label();
            lblBusinessID = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            lblSum = new System.Windows.Forms.Label();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            txtHandNum = new System.Windows.Forms.ToolStripTextBox();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            txtCustomerType = new System.Windows.Forms.ToolStripTextBox();
            dgvSale = new System.Windows.Forms.DataGridView();
            ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            INum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IAgio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ITotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CardSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CardFund = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bindingSourceSale = new System.Windows.Forms.BindingSource(components);
            groupBox1 = new System.Windows.Forms.GroupBox();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            label16 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            panelCard = new System.Windows.Forms.Panel();
            lblBuyCardDate = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lblCardSN = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            panelCustomer = new System.Windows.Forms.Panel();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            timer1 = new System.Windows.Forms.Timer(components);
            dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label11 = new System.Windows.Forms.Label();
            lblPromotion = new System.Windows.Forms.Label();
            dgvCard_Technic = new Cyribex.ComponentLibrary.DataGridViewTotal();
            statusStrip1.SuspendLayout();
            toolStripCustomer.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            toolStrip4.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceWork)).BeginInit();
            panel3.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceSale)).BeginInit();
            groupBox1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panelCard.SuspendLayout();
            panelCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvCard_Technic)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripStatusLabel1,
            StatusLabelUserID,
            StatusLabelUserName,
            toolStripStatusLabel2,
            StatusLabelNowTime});
            statusStrip1.Location = new System.Drawing.Point(0, 718);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(1016, 23);
            statusStrip1.TabIndex = 7;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            toolStripStatusLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel1.Image")));
            toolStripStatusLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(73, 20);
            toolStripStatusLabel1.Text = " 操作员:";
            toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatusLabelUserID
            // 
            StatusLabelUserID.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            StatusLabelUserID.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            StatusLabelUserID.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            StatusLabelUserID.Name = "StatusLabelUserID";
            StatusLabelUserID.Size = new System.Drawing.Size(27, 20);
            StatusLabelUserID.Text = "001";
            StatusLabelUserID.Visible = false;
            // 
            // StatusLabelUserName
            // 
            StatusLabelUserName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            StatusLabelUserName.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            StatusLabelUserName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            StatusLabelUserName.Name = "StatusLabelUserName";
            StatusLabelUserName.Size = new System.Drawing.Size(75, 20);
            StatusLabelUserName.Text = "  王明   ";
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            toolStripStatusLabel2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel2.Image")));
            toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new System.Drawing.Size(85, 20);
            toolStripStatusLabel2.Text = " 结帐时间:";
            // 
            // StatusLabelNowTime
            // 
            StatusLabelNowTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            StatusLabelNowTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            StatusLabelNowTime.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            StatusLabelNowTime.Name = "StatusLabelNowTime";
            StatusLabelNowTime.Size = new System.Drawing.Size(768, 20);
            StatusLabelNowTime.Spring = true;
            // 
            // toolStripCustomer
            // 
            toolStripCustomer.AutoSize = false;
            toolStripCustomer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            btnCustomerInfoView,
            toolStripSeparator4});
            toolStripCustomer.Location = new System.Drawing.Point(3, 17);
            toolStripCustomer.Name = "toolStripCustomer";
            toolStripCustomer.Size = new System.Drawing.Size(1004, 25);
            toolStripCustomer.TabIndex = 2;
            toolStripCustomer.Text = "toolStrip2";
            // 
            // btnCustomerInfoView
            // 
            btnCustomerInfoView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btnCustomerInfoView.Enabled = false;
            btnCustomerInfoView.Image = Cyribex.Properties.Resources.Zoom;
            btnCustomerInfoView.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnCustomerInfoView.Name = "btnCustomerInfoView";
            btnCustomerInfoView.Size = new System.Drawing.Size(121, 22);
            btnCustomerInfoView.Text = "显示顾客详细信息";
            btnCustomerInfoView.Click += new System.EventHandler(btnCustomerInfoView_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // lblPoint
            // 
            lblPoint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblPoint.ForeColor = System.Drawing.Color.Yellow;
            lblPoint.Location = new System.Drawing.Point(507, 8);
            lblPoint.Name = "lblPoint";
            lblPoint.Size = new System.Drawing.Size(82, 21);
            lblPoint.TabIndex = 0;
            lblPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblConsumeTotal
            // 
            lblConsumeTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblConsumeTotal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblConsumeTotal.ForeColor = System.Drawing.Color.Yellow;
            lblConsumeTotal.Location = new System.Drawing.Point(927, 8);
            lblConsumeTotal.Name = "lblConsumeTotal";
            lblConsumeTotal.Size = new System.Drawing.Size(31, 21);
            lblConsumeTotal.TabIndex = 0;
            lblConsumeTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblConsumeTotal.Visible = false;
            // 
            // lblKeepAccountsSum
            // 
            lblKeepAccountsSum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblKeepAccountsSum.ForeColor = System.Drawing.Color.Yellow;
            lblKeepAccountsSum.Location = new System.Drawing.Point(390, 8);
            lblKeepAccountsSum.Name = "lblKeepAccountsSum";
            lblKeepAccountsSum.Size = new System.Drawing.Size(77, 21);
            lblKeepAccountsSum.TabIndex = 0;
            lblKeepAccountsSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastComeTime
            // 
            lblLastComeTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblLastComeTime.ForeColor = System.Drawing.Color.Yellow;
            lblLastComeTime.Location = new System.Drawing.Point(772, 8);
            lblLastComeTime.Name = "lblLastComeTime";
            lblLastComeTime.Size = new System.Drawing.Size(79, 21);
            lblLastComeTime.TabIndex = 0;
            lblLastComeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label6.Location = new System.Drawing.Point(473, 12);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(35, 12);
            label6.TabIndex = 0;
            label6.Text = "积分:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label9.Location = new System.Drawing.Point(715, 12);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(59, 12);
            label9.TabIndex = 0;
            label9.Text = "最近来店:";
            // 
            // lblComeToShopNum
            // 
            lblComeToShopNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblComeToShopNum.ForeColor = System.Drawing.Color.Yellow;
            lblComeToShopNum.Location = new System.Drawing.Point(646, 8);
            lblComeToShopNum.Name = "lblComeToShopNum";
            lblComeToShopNum.Size = new System.Drawing.Size(63, 21);
            lblComeToShopNum.TabIndex = 0;
            lblComeToShopNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomerSex
            // 
            lblCustomerSex.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCustomerSex.ForeColor = System.Drawing.Color.Yellow;
            lblCustomerSex.Location = new System.Drawing.Point(197, 8);
            lblCustomerSex.Name = "lblCustomerSex";
            lblCustomerSex.Size = new System.Drawing.Size(29, 21);
            lblCustomerSex.TabIndex = 0;
            lblCustomerSex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomerBirthday
            // 
            lblCustomerBirthday.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCustomerBirthday.ForeColor = System.Drawing.Color.Yellow;
            lblCustomerBirthday.Location = new System.Drawing.Point(266, 8);
            lblCustomerBirthday.Name = "lblCustomerBirthday";
            lblCustomerBirthday.Size = new System.Drawing.Size(149, 21);
            lblCustomerBirthday.TabIndex = 0;
            lblCustomerBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label2.Location = new System.Drawing.Point(7, 12);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(59, 12);
            label2.TabIndex = 0;
            label2.Text = "顾客姓名:";
            // 
            // lblCardBalance
            // 
            lblCardBalance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCardBalance.ForeColor = System.Drawing.Color.Yellow;
            lblCardBalance.Location = new System.Drawing.Point(507, 5);
            lblCardBalance.Name = "lblCardBalance";
            lblCardBalance.Size = new System.Drawing.Size(82, 21);
            lblCardBalance.TabIndex = 0;
            lblCardBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label10.Location = new System.Drawing.Point(160, 12);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(35, 12);
            label10.TabIndex = 0;
            label10.Text = "性别:";
            // 
            // lblCardPrice
            // 
            lblCardPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCardPrice.ForeColor = System.Drawing.Color.Yellow;
            lblCardPrice.Location = new System.Drawing.Point(390, 5);
            lblCardPrice.Name = "lblCardPrice";
            lblCardPrice.Size = new System.Drawing.Size(81, 21);
            lblCardPrice.TabIndex = 0;
            lblCardPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label14.Location = new System.Drawing.Point(231, 12);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(35, 12);
            label14.TabIndex = 0;
            label14.Text = "生日:";
            // 
            // lblCardGuid
            // 
            lblCardGuid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblCardGuid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCardGuid.ForeColor = System.Drawing.Color.Yellow;
            lblCardGuid.Location = new System.Drawing.Point(949, 7);
            lblCardGuid.Name = "lblCardGuid";
            lblCardGuid.Size = new System.Drawing.Size(4, 21);
            lblCardGuid.TabIndex = 0;
            lblCardGuid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCardGuid.Visible = false;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label13.Location = new System.Drawing.Point(587, 12);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(59, 12);
            label13.TabIndex = 0;
            label13.Text = "来店次数:";
            // 
            // lblCardID
            // 
            lblCardID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblCardID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCardID.ForeColor = System.Drawing.Color.Yellow;
            lblCardID.Location = new System.Drawing.Point(953, 7);
            lblCardID.Name = "lblCardID";
            lblCardID.Size = new System.Drawing.Size(4, 21);
            lblCardID.TabIndex = 0;
            lblCardID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCardID.Visible = false;
            // 
            // lblFund
            // 
            lblFund.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblFund.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblFund.ForeColor = System.Drawing.Color.Yellow;
            lblFund.Location = new System.Drawing.Point(957, 7);
            lblFund.Name = "lblFund";
            lblFund.Size = new System.Drawing.Size(4, 21);
            lblFund.TabIndex = 0;
            lblFund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblFund.Visible = false;
            // 
            // lblCustomerName
            // 
            lblCustomerName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCustomerName.ForeColor = System.Drawing.Color.Yellow;
            lblCustomerName.Location = new System.Drawing.Point(65, 9);
            lblCustomerName.Name = "lblCustomerName";
            lblCustomerName.Size = new System.Drawing.Size(91, 21);
            lblCustomerName.TabIndex = 0;
            lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCardTechnicAutoID
            // 
            lblCardTechnicAutoID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblCardTechnicAutoID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCardTechnicAutoID.ForeColor = System.Drawing.Color.Yellow;
            lblCardTechnicAutoID.Location = new System.Drawing.Point(961, 7);
            lblCardTechnicAutoID.Name = "lblCardTechnicAutoID";
            lblCardTechnicAutoID.Size = new System.Drawing.Size(4, 21);
            lblCardTechnicAutoID.TabIndex = 0;
            lblCardTechnicAutoID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCardTechnicAutoID.Visible = false;
            // 
            // lblPayPwd
            // 
            lblPayPwd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblPayPwd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblPayPwd.ForeColor = System.Drawing.Color.Yellow;
            lblPayPwd.Location = new System.Drawing.Point(943, 7);
            lblPayPwd.Name = "lblPayPwd";
            lblPayPwd.Size = new System.Drawing.Size(4, 21);
            lblPayPwd.TabIndex = 0;
            lblPayPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblPayPwd.Visible = false;
            // 
            // lblProductAgio
            // 
            lblProductAgio.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblProductAgio.ForeColor = System.Drawing.Color.Yellow;
            lblProductAgio.Location = new System.Drawing.Point(772, 5);
            lblProductAgio.Name = "lblProductAgio";
            lblProductAgio.Size = new System.Drawing.Size(53, 21);
            lblProductAgio.TabIndex = 0;
            lblProductAgio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label4.Location = new System.Drawing.Point(358, 12);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(35, 12);
            label4.TabIndex = 0;
            label4.Text = "欠款:";
            // 
            // lblCustomerID
            // 
            lblCustomerID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblCustomerID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCustomerID.ForeColor = System.Drawing.Color.Yellow;
            lblCustomerID.Location = new System.Drawing.Point(890, 7);
            lblCustomerID.Name = "lblCustomerID";
            lblCustomerID.Size = new System.Drawing.Size(31, 21);
            lblCustomerID.TabIndex = 0;
            lblCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustomerID.Visible = false;
            // 
            // lblTechnicAgio
            // 
            lblTechnicAgio.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblTechnicAgio.ForeColor = System.Drawing.Color.Yellow;
            lblTechnicAgio.Location = new System.Drawing.Point(646, 5);
            lblTechnicAgio.Name = "lblTechnicAgio";
            lblTechnicAgio.Size = new System.Drawing.Size(63, 21);
            lblTechnicAgio.TabIndex = 0;
            lblTechnicAgio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCardName
            // 
            lblCardName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCardName.ForeColor = System.Drawing.Color.Yellow;
            lblCardName.Location = new System.Drawing.Point(220, 4);
            lblCardName.Name = "lblCardName";
            lblCardName.Size = new System.Drawing.Size(137, 21);
            lblCardName.TabIndex = 0;
            lblCardName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.DataPropertyName = "SumMoney";
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = "0";
            dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewTextBoxColumn5.HeaderText = "金额";
            dataGridViewTextBoxColumn5.MaxInputLength = 20;
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn5.Width = 55;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.DataPropertyName = "ProductPrice";
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewTextBoxColumn4.HeaderText = "单价";
            dataGridViewTextBoxColumn4.MaxInputLength = 20;
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.Visible = false;
            dataGridViewTextBoxColumn4.Width = 70;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.DataPropertyName = "IPrice";
            dataGridViewCellStyle3.Format = "C2";
            dataGridViewCellStyle3.NullValue = "0";
            dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewTextBoxColumn6.HeaderText = "员工";
            dataGridViewTextBoxColumn6.MaxInputLength = 20;
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "ProductNum";
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = "0";
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewTextBoxColumn3.HeaderText = "数量";
            dataGridViewTextBoxColumn3.MaxInputLength = 20;
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 70;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(toolStrip4, 0, 2);
            tableLayoutPanel2.Controls.Add(splitContainer1, 0, 1);
            tableLayoutPanel2.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(1016, 715);
            tableLayoutPanel2.TabIndex = 8;
            // 
            // toolStrip4
            // 
            toolStrip4.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            btnPayCash,
            txtPayCash,
            btnPayVisa,
            txtPayVisa,
            btnPayGift,
            txtPayGift,
            btnKeepAccounts,
            txtKeepAccounts,
            btnPayCard,
            txtPayCard,
            toolStripSeparator1,
            btnPrint,
            toolStripSeparator3});
            toolStrip4.Location = new System.Drawing.Point(0, 648);
            toolStrip4.Name = "toolStrip4";
            toolStrip4.Size = new System.Drawing.Size(1016, 67);
            toolStrip4.TabIndex = 13;
            toolStrip4.Text = "toolStrip4";
            // 
            // btnPayCash
            // 
            btnPayCash.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnPayCash.Image = Cyribex.Properties.Resources.dbs;
            btnPayCash.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPayCash.Name = "btnPayCash";
            btnPayCash.Size = new System.Drawing.Size(65, 64);
            btnPayCash.Text = " 现金 ";
            // 
            // txtPayCash
            // 
            txtPayCash.BackColor = System.Drawing.SystemColors.Window;
            txtPayCash.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtPayCash.MaxLength = 50;
            txtPayCash.Name = "txtPayCash";
            txtPayCash.ReadOnly = true;
            txtPayCash.Size = new System.Drawing.Size(80, 67);
            txtPayCash.Text = "0";
            // 
            // btnPayVisa
            // 
            btnPayVisa.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnPayVisa.Image = Cyribex.Properties.Resources._83_mb5ucom;
            btnPayVisa.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPayVisa.Name = "btnPayVisa";
            btnPayVisa.Size = new System.Drawing.Size(78, 64);
            btnPayVisa.Text = " 信用卡 ";
            // 
            // txtPayVisa
            // 
            txtPayVisa.BackColor = System.Drawing.SystemColors.Window;
            txtPayVisa.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtPayVisa.Name = "txtPayVisa";
            txtPayVisa.ReadOnly = true;
            txtPayVisa.Size = new System.Drawing.Size(80, 67);
            // 
            // btnPayGift
            // 
            btnPayGift.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnPayGift.Image = Cyribex.Properties.Resources.ShowAllCommentsHS;
            btnPayGift.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPayGift.Name = "btnPayGift";
            btnPayGift.Size = new System.Drawing.Size(65, 64);
            btnPayGift.Text = " 礼卷 ";
            // 
            // txtPayGift
            // 
            txtPayGift.BackColor = System.Drawing.SystemColors.Window;
            txtPayGift.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtPayGift.Name = "txtPayGift";
            txtPayGift.ReadOnly = true;
            txtPayGift.Size = new System.Drawing.Size(80, 67);
            // 
            // btnKeepAccounts
            // 
            btnKeepAccounts.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnKeepAccounts.Image = Cyribex.Properties.Resources.LegendHS;
            btnKeepAccounts.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnKeepAccounts.Name = "btnKeepAccounts";
            btnKeepAccounts.Size = new System.Drawing.Size(65, 64);
            btnKeepAccounts.Text = " 赊账 ";
            // 
            // txtKeepAccounts
            // 
            txtKeepAccounts.BackColor = System.Drawing.SystemColors.Window;
            txtKeepAccounts.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtKeepAccounts.Name = "txtKeepAccounts";
            txtKeepAccounts.ReadOnly = true;
            txtKeepAccounts.Size = new System.Drawing.Size(80, 67);
            // 
            // btnPayCard
            // 
            btnPayCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnPayCard.Image = Cyribex.Properties.Resources.clients;
            btnPayCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPayCard.Name = "btnPayCard";
            btnPayCard.Size = new System.Drawing.Size(78, 64);
            btnPayCard.Text = " 卡支付 ";
            // 
            // txtPayCard
            // 
            txtPayCard.BackColor = System.Drawing.SystemColors.Window;
            txtPayCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtPayCard.Name = "txtPayCard";
            txtPayCard.ReadOnly = true;
            txtPayCard.Size = new System.Drawing.Size(80, 67);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 67);
            // 
            // btnPrint
            // 
            btnPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btnPrint.Image = Cyribex.Properties.Resources.FaxHS;
            btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(85, 64);
            btnPrint.Text = " 单据打印 ";
            btnPrint.Click += new System.EventHandler(btnPrint_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 67);
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(3, 121);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(groupBox3);
            splitContainer1.Panel2.Controls.Add(groupBox2);
            splitContainer1.Size = new System.Drawing.Size(1010, 524);
            splitContainer1.SplitterDistance = 143;
            splitContainer1.TabIndex = 0;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(dgvCard_Technic);
            groupBox3.Controls.Add(btnDeductNumView);
            groupBox3.Controls.Add(btnFillNumView);
            groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox3.Location = new System.Drawing.Point(0, 0);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(1010, 143);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "护理项目";
            // 
            // btnDeductNumView
            // 
            btnDeductNumView.Image = Cyribex.Properties.Resources.Zoom;
            btnDeductNumView.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            btnDeductNumView.Location = new System.Drawing.Point(895, 52);
            btnDeductNumView.Name = "btnDeductNumView";
            btnDeductNumView.Size = new System.Drawing.Size(104, 28);
            btnDeductNumView.TabIndex = 2;
            btnDeductNumView.Text = "   扣减记录";
            btnDeductNumView.UseVisualStyleBackColor = true;
            btnDeductNumView.Click += new System.EventHandler(btnDeductNumView_Click);
            // 
            // btnFillNumView
            // 
            btnFillNumView.Image = Cyribex.Properties.Resources.Find;
            btnFillNumView.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            btnFillNumView.Location = new System.Drawing.Point(895, 19);
            btnFillNumView.Name = "btnFillNumView";
            btnFillNumView.Size = new System.Drawing.Size(104, 28);
            btnFillNumView.TabIndex = 2;
            btnFillNumView.Text = "   续加记录";
            btnFillNumView.UseVisualStyleBackColor = true;
            btnFillNumView.Click += new System.EventHandler(btnFillNumView_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(dgvWork);
            groupBox2.Controls.Add(panel3);
            groupBox2.Controls.Add(toolStrip1);
            groupBox2.Controls.Add(dgvSale);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(0, 0);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(1010, 377);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            groupBox2.Text = "销售管理";
            // 
            // dgvWork
            // 
            dgvWork.AllowUserToAddRows = false;
            dgvWork.AllowUserToResizeColumns = false;
            dgvWork.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            dgvWork.AutoGenerateColumns = false;
            dgvWork.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgvWork.ColumnHeadersHeight = 26;
            dgvWork.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            WorkPost,
            EmployeeID,
            EmployeeName,
            DeductMoney,
            IsDesignate});
            dgvWork.DataSource = bindingSourceWork;
            dgvWork.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            dgvWork.Location = new System.Drawing.Point(710, 53);
            dgvWork.Name = "dgvWork";
            dgvWork.ReadOnly = true;
            dgvWork.RowHeadersVisible = false;
            dgvWork.RowHeadersWidth = 21;
            dgvWork.RowTemplate.Height = 23;
            dgvWork.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvWork.Size = new System.Drawing.Size(297, 289);
            dgvWork.TabIndex = 4;
            // 
            // WorkPost
            // 
            WorkPost.DataPropertyName = "WorkPost";
            WorkPost.HeaderText = "岗位";
            WorkPost.Name = "WorkPost";
            WorkPost.ReadOnly = true;
            WorkPost.Width = 70;
            // 
            // EmployeeID
            // 
            EmployeeID.DataPropertyName = "EmployeeID";
            EmployeeID.HeaderText = "工号";
            EmployeeID.Name = "EmployeeID";
            EmployeeID.ReadOnly = true;
            EmployeeID.Width = 50;
            // 
            // EmployeeName
            // 
            EmployeeName.DataPropertyName = "EmployeeName";
            EmployeeName.HeaderText = "员工";
            EmployeeName.Name = "EmployeeName";
            EmployeeName.ReadOnly = true;
            EmployeeName.Width = 60;
            // 
            // DeductMoney
            // 
            DeductMoney.DataPropertyName = "DeductMoney";
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = null;
            DeductMoney.DefaultCellStyle = dataGridViewCellStyle5;
            DeductMoney.HeaderText = "抽成金额";
            DeductMoney.Name = "DeductMoney";
            DeductMoney.ReadOnly = true;
            DeductMoney.Width = 75;
            // 
            // IsDesignate
            // 
            IsDesignate.DataPropertyName = "IsDesignate";
            IsDesignate.FalseValue = "false";
            IsDesignate.HeaderText = "指定";
            IsDesignate.IndeterminateValue = "false";
            IsDesignate.Name = "IsDesignate";
            IsDesignate.ReadOnly = true;
            IsDesignate.TrueValue = "true";
            IsDesignate.Width = 35;
            // 
            // panel3
            // 
            panel3.Controls.Add(lblPromotion);
            panel3.Controls.Add(lblRemark);
            panel3.Controls.Add(lblBusinessID);
            panel3.Controls.Add(label20);
            panel3.Controls.Add(label11);
            panel3.Controls.Add(label18);
            panel3.Controls.Add(label17);
            panel3.Controls.Add(lblSum);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(3, 343);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1004, 31);
            panel3.TabIndex = 3;
            // 
            // lblRemark
            // 
            lblRemark.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblRemark.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblRemark.ForeColor = System.Drawing.Color.Red;
            lblRemark.Location = new System.Drawing.Point(624, 3);
            lblRemark.Name = "lblRemark";
            lblRemark.Size = new System.Drawing.Size(379, 25);
            lblRemark.TabIndex = 1;
            lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBusinessID
            // 
            lblBusinessID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblBusinessID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblBusinessID.Location = new System.Drawing.Point(271, 3);
            lblBusinessID.Name = "lblBusinessID";
            lblBusinessID.Size = new System.Drawing.Size(107, 25);
            lblBusinessID.TabIndex = 1;
            lblBusinessID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            label20.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label20.Location = new System.Drawing.Point(215, 3);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(55, 25);
            label20.TabIndex = 1;
            label20.Text = "流水号";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            label18.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label18.Location = new System.Drawing.Point(582, 3);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(42, 25);
            label18.TabIndex = 1;
            label18.Text = "备注";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            label17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label17.Location = new System.Drawing.Point(1, 3);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(82, 25);
            label17.TabIndex = 1;
            label17.Text = "合计金额:";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSum
            // 
            lblSum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblSum.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            lblSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblSum.Location = new System.Drawing.Point(83, 3);
            lblSum.Name = "lblSum";
            lblSum.Size = new System.Drawing.Size(129, 25);
            lblSum.TabIndex = 1;
            lblSum.Text = "0";
            lblSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStrip1
            // 
            toolStrip1.AutoSize = false;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripLabel2,
            txtHandNum,
            toolStripSeparator2,
            txtCustomerType});
            toolStrip1.Location = new System.Drawing.Point(3, 17);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1004, 35);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(41, 32);
            toolStripLabel2.Text = " 单号 ";
            // 
            // txtHandNum
            // 
            txtHandNum.BackColor = System.Drawing.SystemColors.Window;
            txtHandNum.MaxLength = 40;
            txtHandNum.Name = "txtHandNum";
            txtHandNum.ReadOnly = true;
            txtHandNum.Size = new System.Drawing.Size(120, 35);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // txtCustomerType
            // 
            txtCustomerType.AutoSize = false;
            txtCustomerType.BackColor = System.Drawing.SystemColors.Window;
            txtCustomerType.Name = "txtCustomerType";
            txtCustomerType.ReadOnly = true;
            txtCustomerType.Size = new System.Drawing.Size(50, 25);
            // 
            // dgvSale
            // 
            dgvSale.AllowUserToAddRows = false;
            dgvSale.AllowUserToResizeColumns = false;
            dgvSale.AllowUserToResizeRows = false;
            dgvSale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgvSale.AutoGenerateColumns = false;
            dgvSale.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgvSale.ColumnHeadersHeight = 26;
            dgvSale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvSale.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            ID,
            IName,
            INum,
            IPrice,
            IAgio,
            ITotal,
            IType,
            CardSN,
            CardFund});
            dgvSale.DataSource = bindingSourceSale;
            dgvSale.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            dgvSale.Location = new System.Drawing.Point(3, 53);
            dgvSale.MultiSelect = false;
            dgvSale.Name = "dgvSale";
            dgvSale.ReadOnly = true;
            dgvSale.RowHeadersWidth = 21;
            dgvSale.RowTemplate.Height = 23;
            dgvSale.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvSale.Size = new System.Drawing.Size(707, 289);
            dgvSale.TabIndex = 2;
            // 
            // ID
            // 
            ID.DataPropertyName = "ID";
            ID.HeaderText = "编号";
            ID.MaxInputLength = 50;
            ID.Name = "ID";
            ID.ReadOnly = true;
            ID.Width = 60;
            // 
            // IName
            // 
            IName.DataPropertyName = "IName";
            IName.HeaderText = "名称";
            IName.MaxInputLength = 100;
            IName.Name = "IName";
            IName.ReadOnly = true;
            IName.Width = 165;
            // 
            // INum
            // 
            INum.DataPropertyName = "INum";
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = "0";
            INum.DefaultCellStyle = dataGridViewCellStyle6;
            INum.HeaderText = "数量";
            INum.MaxInputLength = 20;
            INum.Name = "INum";
            INum.ReadOnly = true;
            INum.Width = 45;
            // 
            // IPrice
            // 
            IPrice.DataPropertyName = "IPrice";
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = "0";
            IPrice.DefaultCellStyle = dataGridViewCellStyle7;
            IPrice.HeaderText = "单价";
            IPrice.MaxInputLength = 20;
            IPrice.Name = "IPrice";
            IPrice.ReadOnly = true;
            IPrice.Width = 80;
            // 
            // IAgio
            // 
            IAgio.DataPropertyName = "IAgio";
            dataGridViewCellStyle8.Format = "P0";
            dataGridViewCellStyle8.NullValue = "1";
            IAgio.DefaultCellStyle = dataGridViewCellStyle8;
            IAgio.HeaderText = "折扣";
            IAgio.MaxInputLength = 10;
            IAgio.Name = "IAgio";
            IAgio.ReadOnly = true;
            IAgio.Width = 50;
            // 
            // ITotal
            // 
            ITotal.DataPropertyName = "ITotal";
            dataGridViewCellStyle9.Format = "C2";
            dataGridViewCellStyle9.NullValue = "0";
            ITotal.DefaultCellStyle = dataGridViewCellStyle9;
            ITotal.HeaderText = "金额";
            ITotal.MaxInputLength = 20;
            ITotal.Name = "ITotal";
            ITotal.ReadOnly = true;
            // 
            // IType
            // 
            IType.DataPropertyName = "IType";
            IType.HeaderText = "类型";
            IType.MaxInputLength = 10;
            IType.Name = "IType";
            IType.ReadOnly = true;
            IType.Width = 60;
            // 
            // CardSN
            // 
            CardSN.DataPropertyName = "CardSN";
            CardSN.HeaderText = "卡号";
            CardSN.Name = "CardSN";
            CardSN.ReadOnly = true;
            CardSN.Width = 60;
            // 
            // CardFund
            // 
            CardFund.DataPropertyName = "CardFund";
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            CardFund.DefaultCellStyle = dataGridViewCellStyle10;
            CardFund.HeaderText = "存入金额";
            CardFund.Name = "CardFund";
            CardFund.ReadOnly = true;
            CardFund.Width = 60;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(panel1);
            groupBox1.Controls.Add(toolStripCustomer);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(1010, 112);
            groupBox1.TabIndex = 12;
            groupBox1.TabStop = false;
            groupBox1.Text = "顾客资料";
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(146, 98, 172);
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(panelCard);
            panel1.Controls.Add(panelCustomer);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 42);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1004, 67);
            panel1.TabIndex = 3;
            // 
            // panel2
            // 
            panel2.Controls.Add(label16);
            panel2.Controls.Add(label15);
            panel2.Dock = System.Windows.Forms.DockStyle.Left;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(34, 65);
            panel2.TabIndex = 3;
            // 
            // label16
            // 
            label16.Cursor = System.Windows.Forms.Cursors.Hand;
            label16.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label16.Image = ((System.Drawing.Image)(resources.GetObject("label16.Image")));
            label16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label16.Location = new System.Drawing.Point(10, 7);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(22, 20);
            label16.TabIndex = 0;
            label16.Text = "    ";
            // 
            // label15
            // 
            label15.Cursor = System.Windows.Forms.Cursors.Hand;
            label15.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label15.Image = ((System.Drawing.Image)(resources.GetObject("label15.Image")));
            label15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label15.Location = new System.Drawing.Point(3, 36);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(34, 21);
            label15.TabIndex = 0;
            label15.Text = "     ";
            // 
            // panelCard
            // 
            panelCard.Controls.Add(lblBuyCardDate);
            panelCard.Controls.Add(label1);
            panelCard.Controls.Add(lblCardBalance);
            panelCard.Controls.Add(lblCardPrice);
            panelCard.Controls.Add(lblCardGuid);
            panelCard.Controls.Add(lblCardID);
            panelCard.Controls.Add(lblFund);
            panelCard.Controls.Add(lblCardTechnicAutoID);
            panelCard.Controls.Add(lblPayPwd);
            panelCard.Controls.Add(lblProductAgio);
            panelCard.Controls.Add(lblTechnicAgio);
            panelCard.Controls.Add(lblCardName);
            panelCard.Controls.Add(lblCardSN);
            panelCard.Controls.Add(label3);
            panelCard.Controls.Add(label8);
            panelCard.Controls.Add(label5);
            panelCard.Controls.Add(label7);
            panelCard.Controls.Add(label19);
            panelCard.Controls.Add(label12);
            panelCard.Location = new System.Drawing.Point(33, 34);
            panelCard.Name = "panelCard";
            panelCard.Size = new System.Drawing.Size(970, 32);
            panelCard.TabIndex = 2;
            panelCard.Visible = false;
            // 
            // lblBuyCardDate
            // 
            lblBuyCardDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblBuyCardDate.ForeColor = System.Drawing.Color.Yellow;
            lblBuyCardDate.Location = new System.Drawing.Point(888, 6);
            lblBuyCardDate.Name = "lblBuyCardDate";
            lblBuyCardDate.Size = new System.Drawing.Size(68, 21);
            lblBuyCardDate.TabIndex = 2;
            lblBuyCardDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label1.Location = new System.Drawing.Point(827, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(59, 12);
            label1.TabIndex = 1;
            label1.Text = "购卡日期:";
            // 
            // lblCardSN
            // 
            lblCardSN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCardSN.ForeColor = System.Drawing.Color.Yellow;
            lblCardSN.Location = new System.Drawing.Point(64, 4);
            lblCardSN.Name = "lblCardSN";
            lblCardSN.Size = new System.Drawing.Size(91, 21);
            lblCardSN.TabIndex = 0;
            lblCardSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label3.Location = new System.Drawing.Point(5, 8);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(59, 12);
            label3.TabIndex = 0;
            label3.Text = "卡片编号:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label8.Location = new System.Drawing.Point(160, 8);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(59, 12);
            label8.TabIndex = 0;
            label8.Text = "持卡名称:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label5.Location = new System.Drawing.Point(358, 9);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(35, 12);
            label5.TabIndex = 0;
            label5.Text = "价格:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label7.Location = new System.Drawing.Point(473, 9);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(35, 12);
            label7.TabIndex = 0;
            label7.Text = "余额:";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label19.Location = new System.Drawing.Point(715, 9);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(59, 12);
            label19.TabIndex = 0;
            label19.Text = "产品折扣:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label12.Location = new System.Drawing.Point(587, 9);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(59, 12);
            label12.TabIndex = 0;
            label12.Text = "服务折扣:";
            // 
            // panelCustomer
            // 
            panelCustomer.Controls.Add(lblLastComeTime);
            panelCustomer.Controls.Add(label6);
            panelCustomer.Controls.Add(label9);
            panelCustomer.Controls.Add(lblPoint);
            panelCustomer.Controls.Add(lblConsumeTotal);
            panelCustomer.Controls.Add(lblKeepAccountsSum);
            panelCustomer.Controls.Add(lblComeToShopNum);
            panelCustomer.Controls.Add(lblCustomerSex);
            panelCustomer.Controls.Add(lblCustomerBirthday);
            panelCustomer.Controls.Add(lblCustomerName);
            panelCustomer.Controls.Add(lblCustomerID);
            panelCustomer.Controls.Add(label4);
            panelCustomer.Controls.Add(label13);
            panelCustomer.Controls.Add(label14);
            panelCustomer.Controls.Add(label10);
            panelCustomer.Controls.Add(label2);
            panelCustomer.Location = new System.Drawing.Point(33, 0);
            panelCustomer.Name = "panelCustomer";
            panelCustomer.Size = new System.Drawing.Size(969, 32);
            panelCustomer.TabIndex = 1;
            panelCustomer.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "ProductName";
            dataGridViewTextBoxColumn2.HeaderText = "产品名称";
            dataGridViewTextBoxColumn2.MaxInputLength = 100;
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Visible = false;
            dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7.DataPropertyName = "IAgio";
            dataGridViewCellStyle11.Format = "C2";
            dataGridViewCellStyle11.NullValue = "0";
            dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle11;
            dataGridViewTextBoxColumn7.HeaderText = "服务类型";
            dataGridViewTextBoxColumn7.MaxInputLength = 10;
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            dataGridViewTextBoxColumn7.Width = 70;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "ProductID";
            dataGridViewTextBoxColumn1.HeaderText = "产品编号";
            dataGridViewTextBoxColumn1.MaxInputLength = 50;
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 90;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.DataPropertyName = "ITotal";
            dataGridViewCellStyle12.Format = "C2";
            dataGridViewCellStyle12.NullValue = "0";
            dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle12;
            dataGridViewTextBoxColumn8.HeaderText = "类型";
            dataGridViewTextBoxColumn8.MaxInputLength = 10;
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            dataGridViewTextBoxColumn8.Visible = false;
            dataGridViewTextBoxColumn8.Width = 70;
            // 
            // dataGridViewTextBoxColumn15
            // 
            dataGridViewTextBoxColumn15.DataPropertyName = "Remark";
            dataGridViewTextBoxColumn15.HeaderText = "员工编号";
            dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            dataGridViewTextBoxColumn15.ReadOnly = true;
            dataGridViewTextBoxColumn15.Visible = false;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewTextBoxColumn9.DataPropertyName = "ITotal";
            dataGridViewCellStyle13.Format = "C2";
            dataGridViewCellStyle13.NullValue = "0";
            dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle13;
            dataGridViewTextBoxColumn9.HeaderText = "类型";
            dataGridViewTextBoxColumn9.MaxInputLength = 10;
            dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            dataGridViewTextBoxColumn9.ReadOnly = true;
            dataGridViewTextBoxColumn9.Visible = false;
            dataGridViewTextBoxColumn9.Width = 70;
            // 
            // dataGridViewTextBoxColumn14
            // 
            dataGridViewTextBoxColumn14.DataPropertyName = "Remark";
            dataGridViewTextBoxColumn14.HeaderText = "员工编号";
            dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            dataGridViewTextBoxColumn14.ReadOnly = true;
            dataGridViewTextBoxColumn14.Visible = false;
            // 
            // dataGridViewTextBoxColumn16
            // 
            dataGridViewTextBoxColumn16.HeaderText = "疗程序号";
            dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            dataGridViewTextBoxColumn16.ReadOnly = true;
            dataGridViewTextBoxColumn16.Visible = false;
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewTextBoxColumn13.DataPropertyName = "CardFund";
            dataGridViewCellStyle14.Format = "N2";
            dataGridViewCellStyle14.NullValue = null;
            dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle14;
            dataGridViewTextBoxColumn13.HeaderText = "员工编号";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.ReadOnly = true;
            dataGridViewTextBoxColumn13.Visible = false;
            dataGridViewTextBoxColumn13.Width = 70;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewTextBoxColumn10.DataPropertyName = "SubType";
            dataGridViewCellStyle15.Format = "C2";
            dataGridViewCellStyle15.NullValue = null;
            dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle15;
            dataGridViewTextBoxColumn10.HeaderText = "条码";
            dataGridViewTextBoxColumn10.MaxInputLength = 10;
            dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            dataGridViewTextBoxColumn10.ReadOnly = true;
            dataGridViewTextBoxColumn10.Visible = false;
            dataGridViewTextBoxColumn10.Width = 70;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewTextBoxColumn12.DataPropertyName = "CardFund";
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = null;
            dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle16;
            dataGridViewTextBoxColumn12.HeaderText = "备注";
            dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            dataGridViewTextBoxColumn12.ReadOnly = true;
            dataGridViewTextBoxColumn12.Width = 70;
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewTextBoxColumn11.DataPropertyName = "CardSN";
            dataGridViewTextBoxColumn11.HeaderText = "卡号";
            dataGridViewTextBoxColumn11.MaxInputLength = 10;
            dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            dataGridViewTextBoxColumn11.ReadOnly = true;
            dataGridViewTextBoxColumn11.Visible = false;
            dataGridViewTextBoxColumn11.Width = 90;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            dataGridViewTextBoxColumn17.HeaderText = "疗程序号";
            dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            dataGridViewTextBoxColumn17.ReadOnly = true;
            dataGridViewTextBoxColumn17.Visible = false;
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label11.Location = new System.Drawing.Point(379, 3);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(70, 25);
            label11.TabIndex = 1;
            label11.Text = "优惠活动";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPromotion
            // 
            lblPromotion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblPromotion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblPromotion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblPromotion.ForeColor = System.Drawing.Color.Red;
            lblPromotion.Location = new System.Drawing.Point(449, 3);
            lblPromotion.Name = "lblPromotion";
            lblPromotion.Size = new System.Drawing.Size(133, 25);
            lblPromotion.TabIndex = 1;
            lblPromotion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvCard_Technic
            // 
            dgvCard_Technic.AllowUserToAddRows = false;
            dgvCard_Technic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvCard_Technic.Dock = System.Windows.Forms.DockStyle.Left;
            dgvCard_Technic.Location = new System.Drawing.Point(3, 17);
            dgvCard_Technic.Name = "dgvCard_Technic";
            dgvCard_Technic.ReadOnly = true;
            dgvCard_Technic.RowHeadersWidth = 21;
            dgvCard_Technic.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvCard_Technic.RowTemplate.Height = 23;
            dgvCard_Technic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvCard_Technic.Size = new System.Drawing.Size(734, 123);
            dgvCard_Technic.SumColumns = null;
            dgvCard_Technic.SumRowVisible = true;
            dgvCard_Technic.TabIndex = 4;
            // 
            // FormBusinessShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(tableLayoutPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBusinessShow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单据查看";
            this.Load += new System.EventHandler(FormBusinessShow_Load);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            toolStripCustomer.ResumeLayout(false);
            toolStripCustomer.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            toolStrip4.ResumeLayout(false);
            toolStrip4.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dgvWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceWork)).EndInit();
            panel3.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceSale)).EndInit();
            groupBox1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panelCard.ResumeLayout(false);
            panelCard.PerformLayout();
            panelCustomer.ResumeLayout(false);
            panelCustomer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvCard_Technic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Hidden in the designer, though BusinessShow still writes the operator's user ID into it.
        /// </summary>
        protected System.Windows.Forms.ToolStripStatusLabel StatusLabelUserID;
        protected System.Windows.Forms.ToolStripStatusLabel StatusLabelUserName;
        protected System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        /// <summary>
        /// This holds the bill's date and time, and its text is printed as the receipt's Time.
        /// </summary>
        protected System.Windows.Forms.ToolStripStatusLabel StatusLabelNowTime;
        protected System.Windows.Forms.ToolStrip toolStripCustomer;
        protected System.Windows.Forms.ToolStripButton btnCustomerInfoView;
        protected System.Windows.Forms.Label lblPoint;
        protected System.Windows.Forms.Label lblConsumeTotal;
        protected System.Windows.Forms.Label lblKeepAccountsSum;
        protected System.Windows.Forms.Label lblLastComeTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        protected System.Windows.Forms.Label lblComeToShopNum;
        protected System.Windows.Forms.Label lblCustomerSex;
        protected System.Windows.Forms.Label lblCustomerBirthday;
        private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label lblCardBalance;
        private System.Windows.Forms.Label label10;
        protected System.Windows.Forms.Label lblCardPrice;
        private System.Windows.Forms.Label label14;
        protected System.Windows.Forms.Label lblCardGuid;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblCardID;
        protected System.Windows.Forms.Label lblFund;
        protected System.Windows.Forms.Label lblCustomerName;
        protected System.Windows.Forms.Label lblCardTechnicAutoID;
        protected System.Windows.Forms.Label lblPayPwd;
        protected System.Windows.Forms.Label lblProductAgio;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden in the designer. Its text is the customer key passed to FormCustomerInfo.
        /// </summary>
        protected System.Windows.Forms.Label lblCustomerID;
        protected System.Windows.Forms.Label lblTechnicAgio;
        protected System.Windows.Forms.Label lblCardName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected System.Windows.Forms.ToolStrip toolStrip4;
        protected System.Windows.Forms.ToolStripButton btnPayCash;
        protected System.Windows.Forms.ToolStripTextBox txtPayCash;
        protected System.Windows.Forms.ToolStripButton btnPayVisa;
        protected System.Windows.Forms.ToolStripTextBox txtPayVisa;
        protected System.Windows.Forms.ToolStripButton btnPayGift;
        protected System.Windows.Forms.ToolStripTextBox txtPayGift;
        protected System.Windows.Forms.ToolStripButton btnKeepAccounts;
        protected System.Windows.Forms.ToolStripTextBox txtKeepAccounts;
        protected System.Windows.Forms.ToolStripButton btnPayCard;
        protected System.Windows.Forms.ToolStripTextBox txtPayCard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripButton btnPrint;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.Button btnDeductNumView;
        protected System.Windows.Forms.Button btnFillNumView;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The staff grid. Its AutoGenerateColumns is false, so it shows only the five designer
        /// columns of the deduct table.
        /// </summary>
        protected System.Windows.Forms.DataGridView dgvWork;
        /// <summary>
        /// Bound to the whole staff table, and narrowed by Filter in
        /// bindingSourceSale_CurrentChanged.
        /// </summary>
        protected System.Windows.Forms.BindingSource bindingSourceWork;
        private System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Label lblRemark;
        /// <summary>
        /// This label is printed as the receipt's ID parameter.
        /// </summary>
        protected System.Windows.Forms.Label lblBusinessID;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        protected System.Windows.Forms.Label lblSum;
        protected System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        /// <summary>
        /// This box is printed as the receipt's BusinessID parameter.
        /// </summary>
        protected System.Windows.Forms.ToolStripTextBox txtHandNum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        protected System.Windows.Forms.ToolStripTextBox txtCustomerType;
        /// <summary>
        /// The designer sets AutoGenerateColumns to false, so ISum, AgioSum and the other
        /// undeclared columns never appear in this grid.
        /// </summary>
        protected System.Windows.Forms.DataGridView dgvSale;
        /// <summary>
        /// Its current row drives the filter on bindingSourceWork.
        /// </summary>
        protected System.Windows.Forms.BindingSource bindingSourceSale;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        protected System.Windows.Forms.Panel panelCard;
        /// <summary>
        /// The record buttons and the receipt read this label's text.
        /// </summary>
        protected System.Windows.Forms.Label lblCardSN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label12;
        protected System.Windows.Forms.Panel panelCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        protected System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IName;
        private System.Windows.Forms.DataGridViewTextBoxColumn INum;
        private System.Windows.Forms.DataGridViewTextBoxColumn IPrice;
        /// <summary>
        /// Its cell format is P0 with a null value of 1, so a multiplier of 0.8 shows as 80 %.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn IAgio;
        /// <summary>
        /// Formatted C2. A DBNull total, from any DBNull operand, shows as 0.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ITotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn IType;
        /// <summary>
        /// This is blank on service lines other than count top-ups and deductions, and on product
        /// lines.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CardSN;
        /// <summary>
        /// Its null value is null, so the DBNull fund on service and product lines shows as an
        /// empty cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CardFund;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkPost;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeductMoney;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsDesignate;
        protected System.Windows.Forms.Label lblBuyCardDate;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The card treatment grid, filled by CardTechnicShow. The designer sets SumRowVisible to
        /// true and SumColumns to null.
        /// </summary>
        protected Cyribex.ComponentLibrary.DataGridViewTotal dgvCard_Technic;
        protected System.Windows.Forms.Label lblPromotion;
        private System.Windows.Forms.Label label11;
        #endregion

    }
}
