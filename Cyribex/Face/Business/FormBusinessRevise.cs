/*
 * Opens an existing bill for editing and saves the edited version in its place. The constructor
 * loads the bill by its number and shows its customer, card, card items and detail lines. The
 * detail lines go into the shared ds tables, and the original bill and its card, item and product
 * lists are kept in reviseInfo. Revise checks the card balance and asks the user to confirm. It
 * then builds a new CheckInfo from the edited screen and passes both the original and the new data
 * to BLL.Business.Revise. Finally it raises BusinessRefreshEvent and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.Model;
namespace Cyribex.Face.Business
{
    /// <summary>
    /// 单据修改单据业务逻辑.
    /// </summary>
    public partial class FormBusinessRevise : FormBusinessManage
    {
        /// <summary>
        /// 代理声明.
        /// </summary>
        public delegate void BusinessRefreshDelegate();

        /// <summary>
        /// 单据刷新事件.
        /// </summary>
        public event BusinessRefreshDelegate BusinessRefreshEvent;

        /// <summary>
        /// 单据编号.
        /// </summary>
        private int businessID;

        /// <summary>
        /// 修改项目信息.
        /// </summary>
        private CheckInfo reviseInfo = new CheckInfo();

        /// <summary>
        /// 默认构造函数.
        /// </summary>
        public FormBusinessRevise()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="businessID">单据标识.</param>
        public FormBusinessRevise(int businessID)
        {
            InitializeComponent();
            // Must be set before ReviseShow, because BusinessShow loads the bill by this number.
            this.businessID = businessID;
            this.LoadTable();
            // These operator labels are overwritten by BusinessShow, so the status bar ends up
            // showing the bill's original operator, not the current user.
            StatusLabelUserID.Text = BLL.UserManage.CurrentUser.UserID.ToString();
            StatusLabelUserName.Text = BLL.UserManage.CurrentUser.UserName;
            //显示欲修改单据
            this.ReviseShow();
            //控件可见性设置
            this.ControlShow();
            // Runs only after ReviseShow and ControlShow, so it sees the loaded bill and the
            // adjusted buttons.
            SetRights();
            GetPromotion();
        }

        /// <summary>
        /// 重载键盘输入首键过滤函数.处理F6输入值无效
        /// </summary>
        /// <param name="msg">消息</param>
        /// <param name="keyData">键盘输入</param>
        /// <returns>bool值.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam of a key-down message is the virtual key code without modifier bits, so Shift
            // or Ctrl with F6 is blocked as well; returning true marks the key handled so the base
            // form never acts on it.
            if (msg.WParam.ToInt32() == (int)Keys.F6)
            {
                //禁止使用F6功能入口
                return true;
            }

            if (msg.WParam.ToInt32() == (int)Keys.F7)
            {
                //禁止使用F7功能入口
                return true;
            }
            if (msg.WParam.ToInt32() == (int)Keys.F12)
            {
                //禁止使用F12功能入口
                return true;
            }

            // Every other key goes through the normal base handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 重载修改操作.
        /// </summary>
        protected override void Revise()
        {
            // With no sale rows there is nothing to save, so it returns quietly without any
            // prompt.
            if (dgvSale.Rows.Count == 0)
            {
                return;
            }

            //结束单元格编辑状态
            this.dgvSale.EndEdit();
            this.dgvWork.EndEdit();
            // Grid EndEdit pushes the cell being typed into its bound row, and BindingSource
            // EndEdit commits that row; without both, GetPayInfo could miss the last edited value.
            this.bindingSourceSale.EndEdit();
            this.bindingSourceWork.EndEdit();
            //取得支付信息
            PayInfo payInfo = GetPayInfo();
            // The balance check applies only when a card is on the bill.
            if (lblCardSN.Text != "")
            {
                // Example: SpareMoney 100 plus CardStore 20 gives 120; minus technic 80 leaves 40;
                // minus product 50 leaves -10, which triggers the warning. If any total is null,
                // the result is null and no warning is shown.
                decimal? spareMoney = payInfo.SpareMoney + payInfo.CardStore;
                decimal? leftAfterTechnic = spareMoney - payInfo.TechnicSaleTotal;
                decimal? leftAfterProduct = leftAfterTechnic - payInfo.ProductSaleTotal;
                if (leftAfterProduct < 0 && leftAfterProduct != null)
                {
                    // Only the stored-value card type asks; answering No stops before anything is
                    // saved, and other card types carry on without asking.
                    if (payInfo.CardType == "储值卡")
                    {
                        if (MessageBox.Show("卡上的余额不足支付本次消费,请确定是否继续结帐？  ", "是否结帐", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }

            // Second confirmation, because the revision replaces the stored bill and the old data
            // cannot be restored.
            if (MessageBox.Show("修改后原数据不能恢复,是否确定要进行修改？   ", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FormBusinessSave form = new FormBusinessSave(payInfo, "   修改");
                // The save dialog receives payInfo; only an OK result saves, and any other result
                // leaves the form open with the edits intact.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // reviseInfo still holds the bill as it was loaded, and checkInfo holds the
                    // edited version; Revise receives both.
                    CheckInfo checkInfo = this.SetCheckInfo(payInfo);
                    //设置业务逻辑层
                    BLL.Business bll = new BLL.Business();
                    //添加单据及其库存变化，修改顾客信息及积分等
                    bll.Revise(reviseInfo, checkInfo);
                    if (BusinessRefreshEvent != null)
                    {
                        //调用窗体事件代理方法以刷新主界面
                        BusinessRefreshEvent();
                    }

                    // Closes only after a successful save and refresh, so cancelling either dialog
                    // keeps the form open.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Builds a card from one Business_List row. It relies on the IGuid, CardPassword and
        /// CardFund columns that CardMxShow fills; the customer comes from the label, not from the
        /// row.
        /// </summary>
        protected override Customer_Card GetNewCard(DataRow r)
        {
            Customer_Card card = new Customer_Card();
            //设置卡片标识
            card.CardGuid = r["IGuid"].ToString();
            //设置卡片名称
            card.CardName = r["IName"].ToString();
            //设置卡号
            card.CardSN = r["CardSN"].ToString();
            //设置顾客编号
            card.CustomerID = lblCustomerID.Text;
            //卡片的余额
            card.CardBalance = (decimal)r["CardFund"];
            //卡片密码
            if (r["CardPassword"].ToString() == "")
            {
                // An empty password is not stored as empty; the text of its GetHashCode value is
                // stored instead, while a non-empty password is kept as is.
                card.CardPassword = r["CardPassword"].ToString().GetHashCode().ToString();
            }
            else
            {
                card.CardPassword = r["CardPassword"].ToString();
            }
            return card;
        }

        /// <summary>
        /// 得到修改实体.
        /// </summary>
        /// <param name="payInfo">payInfo.</param>
        /// <returns>检查项目.</returns>
        protected CheckInfo SetCheckInfo(PayInfo payInfo)
        {
            CheckInfo checkInfo = new CheckInfo();

            // Built first, because SaleMx needs the bill's BusinessGuid to link the detail lines
            // to it.
            checkInfo.BusinessInfo = SetBusinessInfo(payInfo);
            SaleMx(checkInfo, checkInfo.BusinessInfo.BusinessGuid);
            DeductMx(checkInfo);
            return checkInfo;
        }

        /// <summary>
        /// 得到单据信息.
        /// </summary>
        /// <param name="payInfo">付款信息.</param>
        /// <returns>单据信息.</returns>
        protected Model.Business SetBusinessInfo(PayInfo payInfo)
        {
            Model.Business businessInfo = new Model.Business();
            // The original guid and number are kept, so the revision targets the same bill instead
            // of creating a new one.
            businessInfo.BusinessGuid = reviseInfo.BusinessInfo.BusinessGuid;
            businessInfo.BusinessID = reviseInfo.BusinessInfo.BusinessID;
            businessInfo.HandNum = txtHandNum.Text.Trim();
            //经办人编号
            businessInfo.UserID = BLL.UserManage.CurrentUser.UserID;
            //经办人姓名
            businessInfo.UserName = BLL.UserManage.CurrentUser.UserName;
            //设置顾客编号
            businessInfo.CustomerID = lblCustomerID.Text;
            //设置顾客类型
            businessInfo.CustomerType = cboCustomerType.Text;
            //设置卡号
            businessInfo.CardSN = lblCardSN.Text;
            //费用总计
            businessInfo.Totals = decimal.Parse(lblSum.Text);
            //设置优惠券支付金额
            businessInfo.PayGift = payInfo.PayGift;
            //使用储值卡支付金额
            businessInfo.PayCard = payInfo.PayCard;
            //设置现金支付
            businessInfo.PayCash = payInfo.PayCash;
            //使用银联款支付金额
            businessInfo.PayVisa = payInfo.PayVisa;
            //设置记账支付
            businessInfo.KeepAccounts = payInfo.KeepAccounts;
            //项目消费金额
            businessInfo.TechnicSale = payInfo.TechnicSaleTotal + payInfo.CutNumTotal;
            //产品消费金额
            businessInfo.ProductSale = payInfo.ProductSaleTotal;
            //使用会员卡支付金额
            businessInfo.CardSale = payInfo.CardSaleTotal;
            //储值卡赠送接受
            businessInfo.CardStore = payInfo.CardStore + payInfo.StoreNumTotal;

            // 修改说明
            businessInfo.Remark = BLL.UserManage.CurrentUser.UserName + " 于 " + DateTime.Now.ToString() + " 对该单进行了修改操作 ";
            // 所使用促销方案
            businessInfo.Promotion = lblPromotion.Text;
            // 储值充入金额
            businessInfo.StoreAmount = payInfo.StoreAmount;
            // The part of Totals not covered by the five payment kinds. Example: Totals 101.50
            // with cash 100 and the other payments 0 gives 1.50.
            businessInfo.RemoveOdd = (((((businessInfo.Totals - businessInfo.PayCard) - businessInfo.PayCash) - businessInfo.PayGift) - businessInfo.PayVisa) - businessInfo.KeepAccounts);
            return businessInfo;
        }

        /// <summary>
        /// 控件显示设置.
        /// </summary>
        private void ControlShow()
        {
            //启动按钮Visible
            this.btnOpenCashbox.Visible = false;
            // Buttons for starting new bills, cancelling and browsing are hidden, because this
            // form edits only one existing bill.
            this.btnSaveBusiness.Visible = false;
            this.btnCancelDo.Visible = false;
            this.toolStripSeparator9.Visible = false;
            //树状菜单Visible
            this.btnBusinessView.Visible = false;
            this.toolStripSeparator19.Visible = false;

            // Adding a card is enabled only when the bill has a customer, and topping up only when
            // it has a card; otherwise the buttons keep their designer state.
            if (lblCustomerID.Text != "")
            {
                this.btnAddCard.Enabled = true;
            }

            if (lblCardSN.Text != "")
            {
                this.btnFillCard.Enabled = true;
            }
        }

        /// <summary>
        /// 修改单据显示.
        /// </summary>
        private void ReviseShow()
        {
            // Collapsed first; CustomerCardTechnicShow opens the panel again only when the card
            // has items.
            splitCustomer.Panel1Collapsed = true;
            // Must run first: it stores the original bill in reviseInfo and returns the
            // CustomerID, CardSN and BusinessGuid that the later calls use.
            Model.Business model = this.BusinessShow();
            this.CustomerShow(model.CustomerID);
            // Returns null when the bill has no card, and CardInfoShow then does nothing.
            Customer_Card customerCard = this.CustomerCardShow(model.CardSN);
            CardInfoShow(customerCard);
            //项目
            CustomerCardTechnicShow(model.CardSN);
            //个券信息
            this.CardMxShow(model.BusinessGuid);
            //项目
            TechnicMxShow(model);
            //单据中的产品信息
            this.ProductMxShow(model.BusinessGuid);
            //单据中的员工信息
            this.DeductMxShow(model.BusinessGuid);
        }

        /// <summary>
        /// 指定单据内容显示.
        /// </summary>
        /// <returns>Business.</returns>
        private Model.Business BusinessShow()
        {
            BLL.Business bll = new BLL.Business();
            Model.Business model = bll.GetModel(this.businessID);
            //显示欲修改单据
            this.lblBusinessID.Text = model.BusinessID.ToString();
            //显示手牌号
            txtHandNum.Text = model.HandNum;
            //显示顾客类型
            cboCustomerType.Text = model.CustomerType;
            //经办人代码
            StatusLabelUserID.Text = model.UserID.ToString();
            //经办人姓名
            StatusLabelUserName.Text = model.UserName;
            //显示时间
            StatusLabelNowTime.Text = string.Format("{0:D}", model.BusinessDate) + " " + string.Format("{0:T}", model.BusinessTime);
            //默认为空
            this.lblCustomerID.Text = model.CustomerID;
            // 默认为空
            this.lblCardSN.Text = model.CardSN;
            //合计显示
            this.lblSum.Text = string.Format("{0:N2}", model.Totals);
            lblRemark.Text = model.Remark;
            //使用的方案
            lblPromotion.Text = model.Promotion;
            // SetBusinessInfo later reads the guid and number from here, so this assignment must
            // happen before Revise.
            reviseInfo.BusinessInfo = model;
            return model;
        }

        /// <summary>
        /// 指定顾客内容显示.
        /// </summary>
        /// <param name="CustomerID">顾客表示.</param>
        private void CustomerShow(string CustomerID)
        {
            // An empty customer number skips the lookup, and the customer panel keeps its default
            // visibility.
            if (CustomerID != string.Empty)
            {
                BLL.Customer bll = new BLL.Customer();
                var model = bll.GetModel(CustomerID);
                this.lblCustomerID.Text = model.CustomerID;
                this.lblCustomerName.Text = model.CustomerName;
                this.lblCustomerSex.Text = model.CustomerSex;
                this.lblCustomerBirthday.Text = string.Format("{0:d}", model.CustomerBirthday);
                this.lblPoint.Text = model.TotalPoint.ToString();
                this.lblLastComeTime.Text = string.Format("{0:d}", model.LastComeTime);
                this.lblComeToShopNum.Text = model.ComeToShopNum.ToString();
                this.lblKeepAccountsSum.Text = string.Format("{0:F}", model.KeepAccountsSum);
                this.lblConsumeTotal.Text = string.Format("{0:F}", model.ConsumeTotal);
                panelCustomer.Visible = true;
                btnCustomerInfoView.Enabled = true;
            }
        }

        /// <summary>
        /// 指定会员卡内容显示.
        /// </summary>
        /// <param name="CardSN">卡号.</param>
        /// <returns>Customer_Card.</returns>
        protected Customer_Card CustomerCardShow(string CardSN)
        {
            // Stays null when CardSN is empty, and the caller must allow for that.
            Customer_Card model = null;
            if (CardSN != string.Empty)
            {
                BLL.Customer bll = new BLL.Customer();
                model = bll.GetModelCustomer_Card(CardSN);
                lblCardTechnicAutoID.Text = model.AutoID.ToString();
                lblCardGuid.Text = model.CardGuid;
                lblCardSN.Text = model.CardSN;
                lblCardName.Text = model.CardName;
                lblBuyCardDate.Text = string.Format("{0:d}", model.BuyCardDate);
                // 剩余余额
                lblCardBalance.Text = string.Format("{0:F}", model.CardBalance);
                lblPayPwd.Text = model.CardPassword;
                panelCard.Visible = true;
            }
            return model;
        }

        /// <summary>
        /// 卡卡包含项目显示.
        /// </summary>
        /// <param name="customerCard">会员卡信息.</param>
        protected void CardInfoShow(Customer_Card customerCard)
        {
            if (customerCard != null)
            {
                BLL.Card bllCard = new BLL.Card();
                Card cardModel = bllCard.GetModel(customerCard.CardGuid);
                // The label is filled again, this time from the card type's IGuid, which replaces
                // the value CustomerCardShow wrote.
                lblCardGuid.Text = cardModel.IGuid;
                lblFund.Text = cardModel.Fund.ToString();
                lblCardPrice.Text = string.Format("{0:F}", cardModel.Price);
                // P0 shows a rate as a whole percent, so 0.85 is shown as "85%".
                lblTechnicAgio.Text = string.Format("{0:P0}", cardModel.TechnicAgio);
                lblProductAgio.Text = string.Format("{0:P0}", cardModel.ProductAgio);
            }
        }

        /// <summary>
        /// 顾客卡包含项目显示.
        /// </summary>
        /// <param name="CardSN">卡号.</param>
        protected void CustomerCardTechnicShow(string CardSN)
        {
            if (CardSN == string.Empty)
            {
                return;
            }

            BLL.Query query = new BLL.Query();
            // The filter is built as text; SafeSql doubles any quote in the card number first.
            DataTable dt = query.GetList("CardSN = '" + SafeSql(CardSN) + "'", "顾客卡片包含项目列表");
            if (dt.Rows.Count > 0)
            {
                splitCustomer.Panel1Collapsed = false;
                //顾客卡包含项目
                dt.Columns.Add("SpareTotal", typeof(Decimal), "TechnicSpareNum * AveragePrice");
                dgvCard_Technic.DataSource = dt;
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
                dgvCard_Technic.Columns["TechnicSpareNum"].DefaultCellStyle.Format = "N0";
                dgvCard_Technic.Columns["AveragePrice"].DefaultCellStyle.Format = "C2";
                dgvCard_Technic.Columns["SpareTotal"].DefaultCellStyle.Format = "C2";
                dgvCard_Technic.Columns["TechnicSpareNum"].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                dgvCard_Technic.Columns["TechnicName"].Width = 240;
                // Picks the fifth column of the first row by position, so this depends on the
                // column order of the query result.
                dgvCard_Technic.CurrentCell = dgvCard_Technic.Rows[0].Cells[4];
            }
        }

        /// <summary>
        /// 指定卡化卷内容显示.
        /// </summary>
        /// <param name="BusinessGuid">单据标识.</param>
        private void CardMxShow(string BusinessGuid)
        {
            BLL.Business bll = new BLL.Business();
            var listModel = bll.GetCardMx("BusinessGuid='" + SafeSql(BusinessGuid) + "'");
            // Each card line becomes a Business_List row; the extra card lookup adds the IGuid and
            // CardPassword that GetNewCard reads back later.
            foreach (Business_Card modelD in listModel)
            {
                DataRow r = this.ds.Tables["Business_List"].NewRow();
                r["Business_ListGuid"] = modelD.Business_ListGuid;
                r["ID"] = modelD.ID;
                r["IName"] = modelD.IName;
                r["INum"] = modelD.INum;
                r["IPrice"] = modelD.IPrice;
                r["IAgio"] = modelD.IAgio;
                r["IType"] = modelD.IType;
                r["CardSN"] = modelD.CardSN;
                r["CardFund"] = modelD.CardFund;
                BLL.Customer bllCard = new BLL.Customer();
                var customerCard = bllCard.GetModelCustomer_Card(modelD.CardSN);
                r["IGuid"] = customerCard.CardGuid;
                r["CardPassword"] = customerCard.CardPassword;
                this.ds.Tables["Business_List"].Rows.Add(r);
            }

            // The original card lines are kept so Revise can compare them with the edited bill.
            reviseInfo.CardMx = listModel;
        }

        /// <summary>
        /// 指定项目内容显示.
        /// </summary>
        /// <param name="model">单据.</param>
        private void TechnicMxShow(Model.Business model)
        {
            BLL.Business bll = new BLL.Business();
            var listModel = bll.GetTechnicMx("BusinessGuid='" + SafeSql(model.BusinessGuid) + "'");
            foreach (Business_Technic modelD in listModel)
            {
                DataRow r = this.ds.Tables["Business_List"].NewRow();
                r["Business_ListGuid"] = modelD.Business_ListGuid;
                r["ID"] = modelD.ID;
                r["IName"] = modelD.IName;
                r["INum"] = modelD.INum;
                r["IPrice"] = modelD.IPrice;
                r["IAgio"] = modelD.IAgio;
                r["IType"] = modelD.IType;
                r["CardTechnicAutoID"] = modelD.CardTechnicAutoID;
                // CardSN is filled only for adding or deducting uses on a card; other item lines
                // leave it as DBNull.
                if (modelD.IType == "续加次数" || modelD.IType == "扣减次数")
                {
                    r["CardSN"] = model.CardSN;
                }
                this.ds.Tables["Business_List"].Rows.Add(r);
            }

            // Keeps the original item lines for Revise.
            reviseInfo.TechnicMx = listModel;
        }

        /// <summary>
        /// 指定产品内容显示.
        /// </summary>
        /// <param name="BusinessGuid">单据标识.</param>
        private void ProductMxShow(string BusinessGuid)
        {
            BLL.Business bll = new BLL.Business();
            var listModel = bll.GetProductMx("BusinessGuid='" + SafeSql(BusinessGuid) + "'");
            foreach (Business_Product modelD in listModel)
            {
                DataRow r = this.ds.Tables["Business_List"].NewRow();
                r["Business_ListGuid"] = modelD.Business_ListGuid;
                r["ID"] = modelD.ID;
                r["IName"] = modelD.IName;
                r["INum"] = modelD.INum;
                r["IPrice"] = modelD.IPrice;
                r["IAgio"] = modelD.IAgio;
                r["IType"] = modelD.IType;
                this.ds.Tables["Business_List"].Rows.Add(r);
            }

            // Keeps the original product lines for Revise.
            reviseInfo.ProductMx = listModel;
        }

        /// <summary>
        /// 单据员工内容显示.
        /// </summary>
        /// <param name="BusinessGuid">单据标识.</param>
        private void DeductMxShow(string BusinessGuid)
        {
            BLL.Query query = new BLL.Query();
            // The filter is qualified with the Business table name; each staff row is linked to
            // its item line through Business_ListGuid.
            DataTable dt = query.SelectData("*", "DeductMx", "Business.BusinessGuid='" + SafeSql(BusinessGuid) + "'", "");
            foreach (DataRow d in dt.Rows)
            {
                DataRow r = this.ds.Tables["Business_List_Deduct"].NewRow();
                r["Business_ListGuid"] = d["Business_ListGuid"];
                r["DeductID"] = d["DeductID"];
                r["WorkPost"] = d["WorkPost"];
                r["EmployeeID"] = d["EmployeeID"];
                r["EmployeeName"] = d["EmployeeName"];
                r["IsDesignate"] = d["IsDesignate"];
                r["DeductMode"] = d["DeductMode"];
                r["Designate"] = d["Designate"];
                r["Rotate"] = d["Rotate"];
                r["Cost"] = d["Cost"];
                this.ds.Tables["Business_List_Deduct"].Rows.Add(r);
            }
        }

        /// <summary>
        /// 转义查询条件中的单引号.
        /// </summary>
        /// <param name="value">条件值.</param>
        /// <returns>转义后的值.</returns>
        private static string SafeSql(string value)
        {
            // Null becomes an empty string, and each single quote is doubled as SQL string
            // literals require, so "O'Neil" becomes "O''Neil".
            return value == null ? string.Empty : value.Replace("'", "''");
        }

    }
}
