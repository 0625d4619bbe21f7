/*
 * Runs the cashier's bill on the inherited bill-view layout. A bill is held in ds as Business_List
 * item lines, with Business_List_Deduct employee rows tied to each line through the
 * Business_Deduct relation. Toolbar handlers add lines (services, products, card count deductions
 * and top-ups, card sales, card deposits), each with a discount fixed when it is added, and attach
 * employees whose commission SumShow recomputes from the line amounts. Checkout flushes grid
 * edits, totals the bill into PayInfo, takes payment in FormBusinessSave, turns both tables into
 * one CheckInfo for BLL.Business.Checkout, prints, then starts over with NewBill. businessGuid,
 * card and the promotion discounts are per-bill state, reset by NewBill and by customer selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.Device;
using Cyribex.Face.SelectForm;
using Cyribex.Model;

namespace Cyribex.Face.Business
{
    /// <summary>
    /// 前台收银：单据查看的版面上开单。选择顾客（或散客），添加服务、产品、扣减次数、续加次数、销售卡片、卡片储值，
    /// 为每一项添加做单员工（提成按提成设置计算），结帐时在 FormBusinessSave 中付款，再以 BLL Business.Checkout
    /// 一次保存，打印小票后开始下一单
    /// </summary>
    public class FormBusinessManage : FormBusinessShow
    {
        #region 字段
        /// <summary>
        /// 当前单据的标识
        /// </summary>
        private string businessGuid;

        /// <summary>
        /// 单据所用卡片的类型资料；没有卡片时为 null
        /// </summary>
        private Cyribex.Model.Card card;

        /// <summary>
        /// 正在进行的优惠活动的折扣；没有优惠活动时为 1
        /// </summary>
        private decimal promotionTechnicAgio = 1m;
        /// <summary>
        /// Product discount of the running promotion; Agio hands it to new product lines when the
        /// bill has no card.
        /// </summary>
        private decimal promotionProductAgio = 1m;
        /// <summary>
        /// When true, Agio gives the promotion discounts only to bills that have a customer; bills
        /// with no customer get 1.
        /// </summary>
        private bool promotionMember;
        #endregion

        #region 窗体构造函数
        /// <summary>
        /// 只建立控件（单据修改窗体由此派生，自行载入单据）
        /// </summary>
        public FormBusinessManage()
        {
            InitializeComponent();
            this.Name = "FormBusinessManage";
            this.Text = "前台收银";
            this.AllowDuplicate = true;
        }

        /// <summary>
        /// 收银：操作员为当前登录的操作员
        /// </summary>
        public FormBusinessManage(Cyribex.Model.UserManage user)
            : this()
        {
            // The tables must exist before NewBill, which clears them and resets the totals.
            LoadTable();
            StatusLabelUserID.Text = BLL.UserManage.CurrentUser.UserID.ToString();
            StatusLabelUserName.Text = BLL.UserManage.CurrentUser.UserName;
            // Runs after the toolbars are built so the captions it compares against are present.
            SetRights();
            NewBill();
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 建立单据项目表、做单人员表及其关联
        /// </summary>
        protected void LoadTable()
        {
            CreateDtBusiness_List();
            CreateDtBusiness_List_Deduct();
            CreateRelation();
        }

        /// <summary>
        /// 收银在构造时已载入，不显示已存的单据
        /// </summary>
        protected override void NoteShow()
        {
        }

        /// <summary>
        /// 单据修改窗体以此名称使用单据查看的 splitContainer1
        /// </summary>
        protected SplitContainer splitCustomer
        {
            get { return splitContainer1; }
        }

        /// <summary>
        /// 按操作员的权限（要禁用的按钮标题）禁用收银的按钮
        /// </summary>
        protected void SetRights()
        {
            // Rights are button captions to disable, separated by ASCII or full-width commas; for
            // example "结帐(F5)，删除" disables the button whose trimmed text is " 结帐(F5) " and the one
            // whose text is " 删除 ".
            string[] strs = BLL.UserManage.CurrentUser.UserRights.Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (ToolStrip strip in new ToolStrip[] { toolStrip1, toolStrip4, toolStripCustomer })
            {
                foreach (ToolStripItem item in strip.Items)
                {
                    if (strs.Contains(item.Text.Trim()))
                    {
                        item.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 正在进行的优惠活动：自动运行且今天在活动日期内
        /// </summary>
        protected void GetPromotion()
        {
            lblPromotion.Text = "";
            promotionTechnicAgio = 1m;
            promotionProductAgio = 1m;
            // Only the first Promotion row by ID is considered; with no row, or a row outside its
            // date range, both discounts stay at 1 and the label is empty.
            DataTable dt = new BLL.Query().SelectData("*", "Promotion", "", "ID");
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                // Both dates must be present and today must fall inclusively between them, so a
                // promotion that starts and ends on the same day is active all that day.
                if ((bool)r["AutoRun"] && r["StartDate"] != DBNull.Value && r["EndDate"] != DBNull.Value
                    && (DateTime)r["StartDate"] <= DateTime.Today && DateTime.Today <= (DateTime)r["EndDate"])
                {
                    lblPromotion.Text = r["Name"].ToString();
                    promotionTechnicAgio = (decimal)r["TechnicAgio"];
                    promotionProductAgio = (decimal)r["ProductAgio"];
                    promotionMember = (bool)r["Member"];
                }
            }
        }

        /// <summary>
        /// 开始新单据：清空项目、顾客和卡片
        /// </summary>
        protected void NewBill()
        {
            // Employee rows are cleared before the item lines they belong to.
            ds.Tables["Business_List_Deduct"].Clear();
            ds.Tables["Business_List"].Clear();
            // A fresh guid per bill ties every saved detail line to this bill at checkout.
            businessGuid = Guid.NewGuid().ToString();
            // The number shown is only provisional; SetBusinessInfo takes Max + 1 again at
            // checkout and writes the final number back to this label.
            lblBusinessID.Text = (new BLL.Query().Max("Business", "BusinessID", "") + 1).ToString();
            txtHandNum.Text = "";
            cboCustomerType.Text = "散客";
            lblCustomerID.Text = "";
            lblCardSN.Text = "";
            lblPayPwd.Text = "";
            lblCardBalance.Text = "0";
            lblRemark.Text = "";
            txtFind.Text = "";
            card = null;
            panelCustomer.Visible = false;
            panelCard.Visible = false;
            btnCustomerInfoView.Enabled = false;
            splitCustomer.Panel1Collapsed = true;
            dgvCard_Technic.DataSource = null;
            // The promotion is re-read for every new bill, so a promotion whose dates start or end
            // while the form stays open takes effect on the next bill.
            GetPromotion();
            // With both tables empty this sets the total to 0.00.
            SumShow();
        }
        #endregion

        #region 顾客
        /// <summary>
        /// 按姓名、简码、手机或卡号查找顾客；找到多位时从列表中选择
        /// </summary>
        private void btnFindCustomer_Click(object sender, EventArgs e)
        {
            string text = txtFind.Text.Trim();
            if (text == "")
            {
                return;
            }
            SqlCondList conditions = new SqlCondList();
            // The four conditions are joined with OR, so text matching a name anywhere, the start
            // of the short code, or a whole phone number or card number finds the customer.
            conditions.Add(new SqlCondition(SqlCompareOper.LIKE, "CustomerName", text, "OR"));
            conditions.Add(new SqlCondition(SqlCompareOper.LeftLike, "CustomerJm", text, "OR"));
            conditions.Add(new SqlCondition(SqlCompareOper.Equal, "CustomerMobilePhone", text, "OR"));
            conditions.Add(new SqlCondition(SqlCompareOper.Equal, "CardSN", text, "OR"));
            DataTable dt = new BLL.Query().GetList(conditions.BuildCondition(), "顾客选择列表");
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(" 没有找到该顾客！");
                return;
            }
            // Each row gets its index as ID so the id the selection form sends back can be turned
            // into a row with int.Parse.
            dt.Columns.Add("ID", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["ID"] = i.ToString();
            }
            // A single match is taken without showing the list.
            if (dt.Rows.Count == 1)
            {
                CustomerSelect(dt.Rows[0]);
                return;
            }
            FormTechnicSelect form = new FormTechnicSelect(dt);
            form.Text = "顾客选择";
            form.TechnicSelectEvent += delegate(string id) { CustomerSelect(dt.Rows[int.Parse(id)]); };
            form.ShowDialog(this);
        }

        /// <summary>
        /// 单据的顾客和卡片（顾客选择列表的一行）
        /// </summary>
        private void CustomerSelect(DataRow r)
        {
            CustomerShow(r["CustomerID"].ToString());
            cboCustomerType.Text = "会员";
            lblCardSN.Text = r["CardSN"].ToString();
            // The previous card is dropped first, so a customer without a card does not inherit
            // the discounts or card items of the one chosen before.
            card = null;
            panelCard.Visible = false;
            splitCustomer.Panel1Collapsed = true;
            dgvCard_Technic.DataSource = null;
            if (lblCardSN.Text != "")
            {
                Customer_Card customerCard = CustomerCardShow(lblCardSN.Text);
                CardInfoShow(customerCard);
                CustomerCardTechnicShow(lblCardSN.Text);
                // From here on Agio uses this card's discounts, but only for lines added after it;
                // lines already on the bill keep their IAgio.
                card = new BLL.Card().GetModel(customerCard.CardGuid);
            }
        }
        #endregion

        #region 添加项目
        /// <summary>
        /// 新的项目行
        /// </summary>
        private DataRow NewLine(string iGuid, string id, string name, decimal price, decimal agio, string type)
        {
            // Lines start with quantity 1 and neutral card fields; card sales, card deposits and
            // count lines overwrite the card fields after this returns.
            DataRow r = ds.Tables["Business_List"].NewRow();
            r["Business_ListGuid"] = Guid.NewGuid().ToString();
            r["IGuid"] = iGuid;
            r["ID"] = id;
            r["IName"] = name;
            r["INum"] = 1m;
            r["IPrice"] = price;
            r["IAgio"] = agio;
            r["IType"] = type;
            r["CardSN"] = "";
            r["CardFund"] = 0m;
            r["CardTechnicAutoID"] = 0;
            r["CardPassword"] = "";
            r["IsDel"] = false;
            return r;
        }

        private void AddLine(DataRow r)
        {
            ds.Tables["Business_List"].Rows.Add(r);
            // Moving the current position to the new line makes it the line btnAddWork attaches
            // employees to and btnDelete removes.
            bindingSourceSale.Position = bindingSourceSale.Find("Business_ListGuid", r["Business_ListGuid"]);
            SumShow();
        }

        /// <summary>
        /// 服务或产品的折扣：不参与打折的为 1，其次是卡片的折扣，再次是优惠活动的折扣（限会员的活动只给有顾客的单据）
        /// </summary>
        private decimal Agio(DataRow item, bool technic)
        {
            // Order of precedence: an item flagged Nodis gets 1; otherwise a card's discount, with
            // 1 when that discount is null; otherwise the promotion's. For example, with no card,
            // a member-only promotion of 0.9 and no customer the result is 1, and once a customer
            // is shown it is 0.9.
            if ((bool)item["Nodis"])
            {
                return 1m;
            }
            if (card != null)
            {
                return (technic ? card.TechnicAgio : card.ProductAgio) ?? 1m;
            }
            if (promotionMember && lblCustomerID.Text == "")
            {
                return 1m;
            }
            return technic ? promotionTechnicAgio : promotionProductAgio;
        }

        /// <summary>
        /// 从列表中选一项
        /// </summary>
        private void SelectItem(DataTable dt, string title, Action<DataRow> selected)
        {
            FormTechnicSelect form = new FormTechnicSelect(dt);
            form.Text = title;
            // The chosen id is matched against the table's ID column with single quotes doubled;
            // the callback takes the first match only.
            form.TechnicSelectEvent += delegate(string id) { selected(dt.Select("ID = '" + id.Replace("'", "''") + "'")[0]); };
            form.ShowDialog(this);
        }

        private void btnAddTechnic_Click(object sender, EventArgs e)
        {
            SelectItem(new BLL.Query().GetList("", "服务列表"), "服务项目", delegate(DataRow item)
            {
                AddLine(NewLine(item["IGuid"].ToString(), item["ID"].ToString(), item["Name"].ToString(), (decimal)item["Price"], Agio(item, true), "服务"));
            });
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            SelectItem(new BLL.Query().GetList("", "产品列表"), "产品资料", delegate(DataRow item)
            {
                AddLine(NewLine(item["IGuid"].ToString(), item["ID"].ToString(), item["Name"].ToString(), (decimal)item["Price"], Agio(item, false), "产品"));
            });
        }

        /// <summary>
        /// 扣减次数（以卡内次数支付，不收钱）或续加次数（按单次价格收钱），项目为卡片包含项目中的当前行
        /// </summary>
        private void CardNum(string type)
        {
            if (dgvCard_Technic.CurrentRow == null || lblCardSN.Text == "")
            {
                MessageBox.Show(" 请先选择顾客卡片包含的项目！");
                return;
            }
            DataRowView item = (DataRowView)dgvCard_Technic.CurrentRow.DataBoundItem;
            // Only a deduction checks the remaining count; a top-up needs none. A deduction with
            // 0.5 remaining is refused because it is below 1.
            if (type == "扣减次数" && (decimal)item["TechnicSpareNum"] < 1m)
            {
                MessageBox.Show(" 该项目的剩余次数不足！");
                return;
            }
            // Count lines are priced at the card item's average price, with discount 0 for a
            // deduction and 1 for a top-up; DeductMoney and GetPayInfo value a deduction by ISum,
            // not ITotal.
            DataRow r = NewLine(item["IGuid"].ToString(), item["TechnicID"].ToString(), item["TechnicName"].ToString(), (decimal)item["AveragePrice"], type == "扣减次数" ? 0m : 1m, type);
            r["CardSN"] = lblCardSN.Text;
            // CardTechnicAutoID links the line to the customer's card item so SaleMx can change
            // that item's remaining count at checkout.
            r["CardTechnicAutoID"] = item["AutoID"];
            AddLine(r);
        }

        private void btnCutNum_Click(object sender, EventArgs e)
        {
            CardNum("扣减次数");
        }

        private void btnAddNum_Click(object sender, EventArgs e)
        {
            CardNum("续加次数");
        }

        /// <summary>
        /// 销售卡片：卡号和密码取自工具栏；单据没有顾客时，以顾客栏中的姓名先建立顾客
        /// </summary>
        private void btnAddCard_Click(object sender, EventArgs e)
        {
            string cardSN = txtNewCardSN.Text.Trim();
            // The card number must be non-blank, unknown in Customer_Card and not already sold on
            // this bill.
            if (cardSN == "" || new BLL.Query().Exists("Customer_Card", new SqlCondList { new SqlCondition(SqlCompareOper.Equal, "CardSN", cardSN, "AND") }.BuildCondition())
                || ds.Tables["Business_List"].Select("CardSN = '" + cardSN.Replace("'", "''") + "'").Length > 0)
            {
                MessageBox.Show(" 请输入一个未使用的卡号！");
                return;
            }
            // With no customer on the bill, the search box text becomes the new customer's name.
            if (lblCustomerID.Text == "" && txtFind.Text.Trim() == "")
            {
                MessageBox.Show(" 请先在顾客栏中输入新顾客的姓名！");
                return;
            }
            SelectItem(new BLL.Query().GetList("", "卡片列表"), "卡片资料", delegate(DataRow item)
            {
                if (lblCustomerID.Text == "")
                {
                    // The new customer is saved through BLL.Customer as soon as a card type is
                    // picked, before checkout, with a short code from PinYin.ToChineseSpell and
                    // default sex and birthday.
                    Cyribex.Model.Customer customer = new Cyribex.Model.Customer();
                    customer.CustomerID = Guid.NewGuid().ToString();
                    customer.CustomerName = txtFind.Text.Trim();
                    customer.CustomerJm = PinYin.ToChineseSpell(customer.CustomerName);
                    customer.CustomerSex = "男";
                    customer.CustomerBirthday = DateTime.Today;
                    new BLL.Customer().Add(customer);
                    CustomerShow(customer.CustomerID);
                    cboCustomerType.Text = "会员";
                }
                DataRow r = NewLine(item["IGuid"].ToString(), item["ID"].ToString(), item["Name"].ToString(), (decimal)item["Price"], 1m, "销售卡片");
                r["CardSN"] = cardSN;
                // The card type's Fund becomes the new card's starting balance in GetNewCard and
                // is counted in CardStore by GetPayInfo.
                r["CardFund"] = item["Fund"];
                r["CardPassword"] = txtNewCardPassword.Text;
                // 单据还没有卡片时，新卡即为本单的卡片
                if (lblCardSN.Text == "")
                {
                    lblCardSN.Text = cardSN;
                    // The label keeps the string form of the password's GetHashCode, the same form
                    // GetNewCard stores.
                    lblPayPwd.Text = txtNewCardPassword.Text.GetHashCode().ToString();
                    card = new BLL.Card().GetModel(item["IGuid"].ToString());
                }
                txtNewCardSN.Text = "";
                txtNewCardPassword.Text = "";
                AddLine(r);
            });
        }

        /// <summary>
        /// 卡片储值：为本单的卡片充值，金额在单价中输入，存入金额即为该行金额
        /// </summary>
        private void btnFillCard_Click(object sender, EventArgs e)
        {
            if (lblCardSN.Text == "")
            {
                MessageBox.Show(" 请先选择顾客卡片！");
                return;
            }
            // The line starts at price 0 with discount 1; the cashier types the deposit into the
            // price cell, and SumShow copies the line total into CardFund.
            DataRow r = NewLine(card == null ? "" : card.IGuid, card == null ? "" : card.ID, card == null ? "" : card.Name, 0m, 1m, "卡片储值");
            r["CardSN"] = lblCardSN.Text;
            AddLine(r);
        }

        /// <summary>
        /// 为当前项目添加做单员工，提成规则按项目和员工的工作类型取自提成设置
        /// </summary>
        private void btnAddWork_Click(object sender, EventArgs e)
        {
            // The employee is attached to the line currently selected in the sale grid.
            DataRowView line = (DataRowView)bindingSourceSale.Current;
            if (line == null)
            {
                MessageBox.Show(" 请先选择消费项目！");
                return;
            }
            SelectItem(new BLL.Query().SelectData("EmployeeID AS ID, EmployeeName, EmployeeType", "Employee", "", "EmployeeID"), "员工资料", delegate(DataRow employee)
            {
                DataRow r = ds.Tables["Business_List_Deduct"].NewRow();
                r["Business_ListGuid"] = line["Business_ListGuid"];
                r["EmployeeID"] = employee["ID"];
                r["EmployeeName"] = employee["EmployeeName"];
                r["WorkPost"] = employee["EmployeeType"];
                r["IsDesignate"] = false;
                SqlCondList conditions = new SqlCondList();
                conditions.Add(new SqlCondition(SqlCompareOper.Equal, "IGuid", line["IGuid"].ToString(), "AND"));
                conditions.Add(new SqlCondition(SqlCompareOper.Equal, "WorkPost", employee["EmployeeType"].ToString(), "AND"));
                DataTable rule = new BLL.Query().SelectData("*", "Deduct", conditions.BuildCondition(), "");
                // With no Deduct rule for this item and work type, the defaults are DeductID 0, an
                // empty mode and zero rates, so DeductMoney works out a commission of 0.
                r["DeductID"] = rule.Rows.Count > 0 ? rule.Rows[0]["DeductID"] : 0;
                foreach (string name in new string[] { "DeductMode", "Designate", "Rotate", "Cost" })
                {
                    r[name] = rule.Rows.Count > 0 ? rule.Rows[0][name] : (name == "DeductMode" ? (object)"" : 0m);
                }
                ds.Tables["Business_List_Deduct"].Rows.Add(r);
                // DeductMoney reads the parent line through the Business_Deduct relation, so it
                // runs after the row is added.
                DeductMoney(r);
            });
        }

        /// <summary>
        /// 删除当前员工，没有选中员工时删除当前项目及其员工
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The employee row is removed only while the employee grid has focus; otherwise the
            // current item line goes, together with its employees.
            if (dgvWork.Focused && bindingSourceWork.Current != null)
            {
                bindingSourceWork.RemoveCurrent();
                // AcceptChanges drops the deleted rows from Rows, so SumShow, GetPayInfo and
                // SaleMx do not meet rows whose values can no longer be read.
                ds.AcceptChanges();
            }
            else if (bindingSourceSale.Current != null)
            {
                DataRow line = ((DataRowView)bindingSourceSale.Current).Row;
                foreach (DataRow work in line.GetChildRows("Business_Deduct"))
                {
                    work.Delete();
                }
                line.Delete();
                ds.AcceptChanges();
                SumShow();
            }
        }

        private void dgvSale_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bindingSourceSale.EndEdit();
            SumShow();
        }

        private void dgvWork_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bindingSourceWork.EndEdit();
            SumShow();
        }

        /// <summary>
        /// 合计金额；卡片储值的存入金额即其金额；员工提成随项目金额重算
        /// </summary>
        private void SumShow()
        {
            decimal sum = 0m;
            foreach (DataRow r in ds.Tables["Business_List"].Rows)
            {
                // Deposit lines carry their amount in ITotal; copying it into CardFund keeps the
                // stored amount equal to what is charged after any edit of price, quantity or
                // discount.
                if (r["IType"].ToString() == "卡片储值")
                {
                    r["CardFund"] = r["ITotal"];
                }
                sum += (decimal)r["ITotal"];
            }
            foreach (DataRow r in ds.Tables["Business_List_Deduct"].Rows)
            {
                // Commissions follow the line amounts, so editing a line's quantity or price
                // updates its employees' pay as well.
                DeductMoney(r);
            }
            lblSum.Text = string.Format("{0:N2}", sum);
        }

        /// <summary>
        /// 员工提成：按比例时为（项目金额 − 成本 × 数量）× 比例，按金额时为金额 × 数量；指定的用指定提成，
        /// 否则用轮牌提成。扣减次数的项目以其单次价格计金额
        /// </summary>
        private static void DeductMoney(DataRow work)
        {
            DataRow line = work.GetParentRow("Business_Deduct");
            // A designated employee uses the Designate rate, others the Rotate rate; an empty rule
            // value counts as 0.
            decimal rate = Amount(work[(bool)work["IsDesignate"] ? "Designate" : "Rotate"]);
            decimal num = (decimal)line["INum"];
            decimal amount = line["IType"].ToString() == "扣减次数" ? (decimal)line["ISum"] : (decimal)line["ITotal"];
            // By ratio: ITotal 100, Cost 10, INum 2, rate 0.3 gives (100 − 10 × 2) × 0.3 = 24.00.
            // By amount: rate 5 and INum 2 gives 10. Any mode other than "按金额", including an empty
            // one, is treated as a ratio.
            work["DeductMoney"] = work["DeductMode"].ToString() == "按金额" ? rate * num : Math.Round((amount - Amount(work["Cost"]) * num) * rate, 2);
        }

        /// <summary>
        /// 没有提成规则的员工（单据修改时读出的规则为空）按 0 计
        /// </summary>
        private static decimal Amount(object value)
        {
            return value == DBNull.Value ? 0m : (decimal)value;
        }
        #endregion

        #region 结帐
        /// <summary>
        /// 付款信息：各类项目金额、卡片余额和本单存入卡片的金额
        /// </summary>
        protected PayInfo GetPayInfo()
        {
            PayInfo payInfo = new PayInfo();
            payInfo.CardSN = lblCardSN.Text;
            payInfo.CardType = card == null ? "" : card.Type;
            payInfo.CustomerID = lblCustomerID.Text;
            payInfo.CustomerName = lblCustomerName.Text;
            payInfo.CardPassword = lblPayPwd.Text;
            decimal balance;
            // A card balance label that does not parse counts as 0.
            payInfo.SpareMoney = decimal.TryParse(lblCardBalance.Text, out balance) ? balance : 0m;
            // Example: a product with ITotal 50, a service with ISum 100 and ITotal 90, and a
            // deposit of 200 give ProductSaleTotal 50, TechnicSaleTotal 90, CardSaleTotal 200,
            // CardStore and StoreAmount 200, Total 350, RealTotal 340 and AgioTotal 10.
            foreach (DataRow r in ds.Tables["Business_List"].Rows)
            {
                decimal total = (decimal)r["ITotal"];
                switch (r["IType"].ToString())
                {
                    case "产品":
                        payInfo.ProductSaleTotal += total;
                        break;
                    case "扣减次数":
                        // A deduction adds its ISum to CutNumTotal and nothing to the sale totals,
                        // so it never counts against the card balance check in Revise.
                        payInfo.CutNumTotal += (decimal)r["ISum"];
                        break;
                    case "销售卡片":
                        payInfo.CardSaleTotal += total;
                        payInfo.CardStore += (decimal)r["CardFund"];
                        break;
                    case "卡片储值":
                        payInfo.CardSaleTotal += total;
                        payInfo.CardStore += (decimal)r["CardFund"];
                        payInfo.StoreAmount += (decimal)r["CardFund"];
                        break;
                    // Services and count top-ups both fall here as service sales.
                    default:
                        payInfo.TechnicSaleTotal += total;
                        break;
                }
                payInfo.Total += (decimal)r["ISum"];
                payInfo.RealTotal += total;
            }
            payInfo.AgioTotal = payInfo.Total - payInfo.RealTotal;
            payInfo.KeepAccountsSum = decimal.Parse(lblSum.Text);
            return payInfo;
        }

        /// <summary>
        /// 结帐
        /// </summary>
        protected virtual void Revise()
        {
            if (dgvSale.Rows.Count == 0)
            {
                MessageBox.Show(" 请先添加消费项目！");
                return;
            }
            // Flushing pending cell edits before SumShow makes the totals and commissions include
            // the last value typed.
            this.dgvSale.EndEdit();
            this.dgvWork.EndEdit();
            this.bindingSourceSale.EndEdit();
            this.bindingSourceWork.EndEdit();
            SumShow();
            PayInfo payInfo = GetPayInfo();
            // Only stored-value cards are checked: balance 80, no deposit and services of 100 give
            // 80 + 0 − 100 = −20, so the cashier is asked before going on.
            if (lblCardSN.Text != "" && payInfo.CardType == "储值卡"
                && payInfo.SpareMoney + payInfo.CardStore - payInfo.TechnicSaleTotal - payInfo.ProductSaleTotal < 0)
            {
                if (MessageBox.Show("卡上的余额不足支付本次消费,请确定是否继续结帐？  ", "是否结帐", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    return;
                }
            }
            FormBusinessSave form = new FormBusinessSave(payInfo, "   结帐");
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                CheckInfo checkInfo = SetCheckInfo(payInfo);
                // The bill's lines, employees and card changes are saved together through one
                // Checkout call.
                new BLL.Business().Checkout(checkInfo);
                // 小票显示结帐后的顾客积分和卡片余额
                CustomerShow(lblCustomerID.Text);
                if (lblCardSN.Text != "")
                {
                    CustomerCardShow(lblCardSN.Text);
                }
                txtPayCash.Text = string.Format("{0:F}", payInfo.PayCash);
                txtPayVisa.Text = string.Format("{0:F}", payInfo.PayVisa);
                txtPayGift.Text = string.Format("{0:F}", payInfo.PayGift);
                txtKeepAccounts.Text = string.Format("{0:F}", payInfo.KeepAccounts);
                txtPayCard.Text = string.Format("{0:F}", payInfo.PayCard);
                StatusLabelNowTime.Text = string.Format("{0:D}", checkInfo.BusinessInfo.BusinessDate) + " " + checkInfo.BusinessInfo.BusinessTime;
                PrintBusiness();
                // The next bill starts only after a confirmed checkout; cancelling the payment
                // dialog leaves the bill as it is.
                NewBill();
            }
        }

        protected CheckInfo SetCheckInfo(PayInfo payInfo)
        {
            CheckInfo checkInfo = new CheckInfo();
            checkInfo.BusinessInfo = SetBusinessInfo(payInfo);
            // SaleMx and DeductMx fill the detail lists of the same CheckInfo, keyed by each
            // line's Business_ListGuid.
            SaleMx(checkInfo, businessGuid);
            DeductMx(checkInfo);
            return checkInfo;
        }

        protected Model.Business SetBusinessInfo(PayInfo payInfo)
        {
            Model.Business businessInfo = new Model.Business();
            businessInfo.BusinessGuid = businessGuid;
            // The bill number is taken again at save time rather than from the provisional label.
            businessInfo.BusinessID = new BLL.Query().Max("Business", "BusinessID", "") + 1;
            lblBusinessID.Text = businessInfo.BusinessID.ToString();
            businessInfo.HandNum = txtHandNum.Text.Trim();
            businessInfo.UserID = BLL.UserManage.CurrentUser.UserID;
            businessInfo.UserName = BLL.UserManage.CurrentUser.UserName;
            businessInfo.BusinessDate = DateTime.Today;
            businessInfo.BusinessTime = DateTime.Now.ToString("HH:mm:ss");
            businessInfo.CustomerID = lblCustomerID.Text;
            businessInfo.CustomerType = cboCustomerType.Text;
            businessInfo.CardSN = lblCardSN.Text;
            businessInfo.Totals = decimal.Parse(lblSum.Text);
            businessInfo.PayGift = payInfo.PayGift;
            businessInfo.PayCard = payInfo.PayCard;
            businessInfo.PayCash = payInfo.PayCash;
            businessInfo.PayVisa = payInfo.PayVisa;
            businessInfo.KeepAccounts = payInfo.KeepAccounts;
            // Deducted counts are reported as service sales, valued by their ISum.
            businessInfo.TechnicSale = payInfo.TechnicSaleTotal + payInfo.CutNumTotal;
            businessInfo.ProductSale = payInfo.ProductSaleTotal;
            businessInfo.CardSale = payInfo.CardSaleTotal;
            businessInfo.CardStore = payInfo.CardStore + payInfo.StoreNumTotal;
            businessInfo.State = true;
            businessInfo.SalonName = ConfigHelper.GetConfiguration("LocalHostName");
            businessInfo.Remark = lblRemark.Text;
            businessInfo.Promotion = lblPromotion.Text;
            businessInfo.StoreAmount = payInfo.StoreAmount;
            // The difference between the bill total and everything paid is kept as the rounding
            // amount; a total of 99.50 paid with 99.00 cash gives 0.50.
            businessInfo.RemoveOdd = businessInfo.Totals - businessInfo.PayCard - businessInfo.PayCash - businessInfo.PayGift - businessInfo.PayVisa - businessInfo.KeepAccounts;
            return businessInfo;
        }

        /// <summary>
        /// 单据项目按类型分入结帐信息：服务、续加和扣减次数（同时增减卡内次数）、产品、销售卡片（新卡及其包含项目）、卡片储值
        /// </summary>
        protected void SaleMx(CheckInfo checkInfo, string businessGuid)
        {
            foreach (DataRow r in ds.Tables["Business_List"].Rows)
            {
                string type = r["IType"].ToString();
                // Lines are routed by type: products, card sales and deposits, and every other
                // type, which covers services and both count types, goes to TechnicMx.
                if (type == "产品")
                {
                    Business_Product product = new Business_Product();
                    product.BusinessGuid = businessGuid;
                    product.Business_ListGuid = r["Business_ListGuid"].ToString();
                    product.ID = r["ID"].ToString();
                    product.IName = r["IName"].ToString();
                    product.INum = (decimal)r["INum"];
                    product.IPrice = (decimal)r["IPrice"];
                    product.IAgio = (decimal)r["IAgio"];
                    product.ITotal = (decimal)r["ITotal"];
                    product.IType = type;
                    checkInfo.ProductMx.Add(product);
                }
                else if (type == "销售卡片" || type == "卡片储值")
                {
                    Business_Card cardLine = new Business_Card();
                    cardLine.BusinessGuid = businessGuid;
                    cardLine.Business_ListGuid = r["Business_ListGuid"].ToString();
                    cardLine.ID = r["ID"].ToString();
                    cardLine.IName = r["IName"].ToString();
                    cardLine.INum = (decimal)r["INum"];
                    cardLine.IPrice = (decimal)r["IPrice"];
                    cardLine.IAgio = (decimal)r["IAgio"];
                    cardLine.ITotal = (decimal)r["ITotal"];
                    cardLine.IType = type;
                    cardLine.CardSN = r["CardSN"].ToString();
                    cardLine.CardFund = (decimal)r["CardFund"];
                    cardLine.IsDel = false;
                    checkInfo.CardMx.Add(cardLine);
                    if (type == "卡片储值")
                    {
                        checkInfo.StoreCard.Add(cardLine);
                    }
                    else
                    {
                        // A sold card becomes a new customer card plus one card item per
                        // Card_Technic row of its card type, each starting with its full count
                        // remaining.
                        checkInfo.NewCard.Add(GetNewCard(r));
                        string condition = new SqlCondList { new SqlCondition(SqlCompareOper.Equal, "CardGuid", r["IGuid"].ToString(), "AND") }.BuildCondition();
                        foreach (DataRow item in new BLL.Query().SelectData("*", "Card_Technic", condition, "").Rows)
                        {
                            Customer_Card_Technic technic = new Customer_Card_Technic();
                            technic.CardSN = cardLine.CardSN;
                            technic.CardName = cardLine.IName;
                            technic.IGuid = item["TechnicGuid"].ToString();
                            technic.TechnicID = item["TechnicID"].ToString();
                            technic.TechnicName = item["TechnicName"].ToString();
                            technic.TechnicBuyNum = (decimal)item["TechnicNum"];
                            technic.AveragePrice = (decimal)item["AveragePrice"];
                            technic.TechnicSpareNum = (decimal)item["TechnicNum"];
                            checkInfo.NewCardTechnic.Add(technic);
                        }
                    }
                }
                else
                {
                    Business_Technic technic = new Business_Technic();
                    technic.BusinessGuid = businessGuid;
                    technic.Business_ListGuid = r["Business_ListGuid"].ToString();
                    technic.ID = r["ID"].ToString();
                    technic.IName = r["IName"].ToString();
                    technic.INum = (decimal)r["INum"];
                    technic.IPrice = (decimal)r["IPrice"];
                    technic.IAgio = (decimal)r["IAgio"];
                    technic.ITotal = (decimal)r["ITotal"];
                    technic.IType = type;
                    technic.CardTechnicAutoID = (int)r["CardTechnicAutoID"];
                    checkInfo.TechnicMx.Add(technic);
                    // 续加次数加到卡内，扣减次数从卡内减去
                    if (type == "续加次数" || type == "扣减次数")
                    {
                        Business_Technic count = new Business_Technic();
                        count.CardTechnicAutoID = technic.CardTechnicAutoID;
                        // A top-up of 3 adds 3 to the card item's remaining count; a deduction of
                        // 1 adds −1.
                        count.INum = type == "续加次数" ? technic.INum : -technic.INum;
                        checkInfo.ComputeCardTechnic.Add(count);
                    }
                }
            }
        }

        /// <summary>
        /// 做单员工及其提成
        /// </summary>
        protected void DeductMx(CheckInfo checkInfo)
        {
            foreach (DataRow r in ds.Tables["Business_List_Deduct"].Rows)
            {
                // Commission is worked out again before saving, so the saved amount matches the
                // final line amounts.
                DeductMoney(r);
                Business_List_Deduct deduct = new Business_List_Deduct();
                deduct.Business_ListGuid = r["Business_ListGuid"].ToString();
                // Employees without a rule are saved with DeductID 0.
                deduct.DeductID = (int)r["DeductID"];
                deduct.WorkPost = r["WorkPost"].ToString();
                deduct.EmployeeID = r["EmployeeID"].ToString();
                deduct.EmployeeName = r["EmployeeName"].ToString();
                deduct.IsDesignate = (bool)r["IsDesignate"];
                deduct.DeductMoney = (decimal)r["DeductMoney"];
                checkInfo.DeductMx.Add(deduct);
            }
        }

        /// <summary>
        /// 销售的新卡：密码以散列值保存
        /// </summary>
        protected virtual Customer_Card GetNewCard(DataRow r)
        {
            Customer_Card newCard = new Customer_Card();
            newCard.CardGuid = r["IGuid"].ToString();
            newCard.CardName = r["IName"].ToString();
            newCard.CardSN = r["CardSN"].ToString();
            newCard.CustomerID = lblCustomerID.Text;
            newCard.CardBalance = (decimal)r["CardFund"];
            // The password is saved as the string form of its GetHashCode, the same form
            // btnAddCard shows on the bill.
            newCard.CardPassword = r["CardPassword"].ToString().GetHashCode().ToString();
            // A newly sold card starts in the "未使用" state with the card type's Fund as its
            // balance.
            newCard.CardState = "未使用";
            newCard.BuyCardDate = DateTime.Today;
            return newCard;
        }
        #endregion

        #region 工具栏
        private void btnSaveBusiness_Click(object sender, EventArgs e)
        {
            Revise();
        }

        private void btnCancelDo_Click(object sender, EventArgs e)
        {
            NewBill();
        }

        private void btnBusinessView_Click(object sender, EventArgs e)
        {
            new FormBusinessView().ShowDialog(this);
        }

        private void btnOpenCashbox_Click(object sender, EventArgs e)
        {
            CashDrawer.Open();
        }

        /// <summary>
        /// F5 结帐，F6 打开钱箱，F7 取消，F12 单据管理
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handled keys return true so the key goes no further; other keys go to the base
            // handling.
            switch (keyData)
            {
                case Keys.F5:
                    // F5 calls Revise directly rather than through the button, so it checks out
                    // even when btnSaveBusiness is disabled by rights.
                    Revise();
                    return true;
                case Keys.F6:
                    btnOpenCashbox.PerformClick();
                    return true;
                case Keys.F7:
                    btnCancelDo.PerformClick();
                    return true;
                case Keys.F12:
                    btnBusinessView.PerformClick();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The clock is updated only while the checkout button is visible.
            if (btnSaveBusiness.Visible)
            {
                StatusLabelNowTime.Text = DateTime.Now.ToString();
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 收银在单据查看的版面上增加的控件：顾客查找、开单按钮、结帐按钮；项目的数量、单价、折扣和员工的指定可编辑
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripLabelFind = new System.Windows.Forms.ToolStripLabel();
            this.txtFind = new System.Windows.Forms.ToolStripTextBox();
            this.btnFindCustomer = new System.Windows.Forms.ToolStripButton();
            this.cboCustomerType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddTechnic = new System.Windows.Forms.ToolStripButton();
            this.btnAddProduct = new System.Windows.Forms.ToolStripButton();
            this.btnCutNum = new System.Windows.Forms.ToolStripButton();
            this.btnAddNum = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelCardSN = new System.Windows.Forms.ToolStripLabel();
            this.txtNewCardSN = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelPassword = new System.Windows.Forms.ToolStripLabel();
            this.txtNewCardPassword = new System.Windows.Forms.ToolStripTextBox();
            this.btnAddCard = new System.Windows.Forms.ToolStripButton();
            this.btnFillCard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddWork = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnSaveBusiness = new System.Windows.Forms.ToolStripButton();
            this.btnCancelDo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBusinessView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOpenCashbox = new System.Windows.Forms.ToolStripButton();
            this.toolStripCustomer.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripCustomer
            // 
            this.toolStripCustomer.Items.Insert(0, this.toolStripLabelFind);
            this.toolStripCustomer.Items.Insert(1, this.txtFind);
            this.toolStripCustomer.Items.Insert(2, this.btnFindCustomer);
            // 
            // toolStripLabelFind
            // 
            this.toolStripLabelFind.Name = "toolStripLabelFind";
            this.toolStripLabelFind.Text = " 顾客 ";
            // 
            // txtFind
            // 
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(100, 25);
            // 
            // btnFindCustomer
            // 
            this.btnFindCustomer.Name = "btnFindCustomer";
            this.btnFindCustomer.Text = " 查找顾客 ";
            this.btnFindCustomer.Click += new System.EventHandler(this.btnFindCustomer_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.Insert(this.toolStrip1.Items.IndexOf(this.txtCustomerType) + 1, this.cboCustomerType);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.btnAddTechnic,
            this.btnAddProduct,
            this.btnCutNum,
            this.btnAddNum,
            this.toolStripSeparator6,
            this.toolStripLabelCardSN,
            this.txtNewCardSN,
            this.toolStripLabelPassword,
            this.txtNewCardPassword,
            this.btnAddCard,
            this.btnFillCard,
            this.toolStripSeparator7,
            this.btnAddWork,
            this.btnDelete});
            // 
            // cboCustomerType
            // 
            this.cboCustomerType.Name = "cboCustomerType";
            this.cboCustomerType.Items.AddRange(new object[] {
            "散客",
            "会员"});
            this.cboCustomerType.Size = new System.Drawing.Size(60, 25);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // btnAddTechnic
            // 
            this.btnAddTechnic.Name = "btnAddTechnic";
            this.btnAddTechnic.Text = " 服务 ";
            this.btnAddTechnic.Click += new System.EventHandler(this.btnAddTechnic_Click);
            // 
            // btnAddProduct
            // 
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.Text = " 产品 ";
            this.btnAddProduct.Click += new System.EventHandler(this.btnAddProduct_Click);
            // 
            // btnCutNum
            // 
            this.btnCutNum.Name = "btnCutNum";
            this.btnCutNum.Text = " 扣减次数 ";
            this.btnCutNum.Click += new System.EventHandler(this.btnCutNum_Click);
            // 
            // btnAddNum
            // 
            this.btnAddNum.Name = "btnAddNum";
            this.btnAddNum.Text = " 续加次数 ";
            this.btnAddNum.Click += new System.EventHandler(this.btnAddNum_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripLabelCardSN
            // 
            this.toolStripLabelCardSN.Name = "toolStripLabelCardSN";
            this.toolStripLabelCardSN.Text = " 卡号 ";
            // 
            // txtNewCardSN
            // 
            this.txtNewCardSN.Name = "txtNewCardSN";
            this.txtNewCardSN.Size = new System.Drawing.Size(70, 25);
            // 
            // toolStripLabelPassword
            // 
            this.toolStripLabelPassword.Name = "toolStripLabelPassword";
            this.toolStripLabelPassword.Text = " 密码 ";
            // 
            // txtNewCardPassword
            // 
            this.txtNewCardPassword.Name = "txtNewCardPassword";
            this.txtNewCardPassword.Size = new System.Drawing.Size(70, 25);
            this.txtNewCardPassword.TextBox.PasswordChar = '*';
            // 
            // btnAddCard
            // 
            this.btnAddCard.Name = "btnAddCard";
            this.btnAddCard.Text = " 销售卡片 ";
            this.btnAddCard.Click += new System.EventHandler(this.btnAddCard_Click);
            // 
            // btnFillCard
            // 
            this.btnFillCard.Name = "btnFillCard";
            this.btnFillCard.Text = " 卡片储值 ";
            this.btnFillCard.Click += new System.EventHandler(this.btnFillCard_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // btnAddWork
            // 
            this.btnAddWork.Name = "btnAddWork";
            this.btnAddWork.Text = " 添加员工 ";
            this.btnAddWork.Click += new System.EventHandler(this.btnAddWork_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = " 删除 ";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveBusiness,
            this.btnCancelDo,
            this.toolStripSeparator9,
            this.btnBusinessView,
            this.toolStripSeparator19,
            this.btnOpenCashbox});
            // 
            // btnSaveBusiness
            // 
            this.btnSaveBusiness.Name = "btnSaveBusiness";
            this.btnSaveBusiness.Text = " 结帐(F5) ";
            this.btnSaveBusiness.Click += new System.EventHandler(this.btnSaveBusiness_Click);
            // 
            // btnCancelDo
            // 
            this.btnCancelDo.Name = "btnCancelDo";
            this.btnCancelDo.Text = " 取消(F7) ";
            this.btnCancelDo.Click += new System.EventHandler(this.btnCancelDo_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // btnBusinessView
            // 
            this.btnBusinessView.Name = "btnBusinessView";
            this.btnBusinessView.Text = " 单据管理(F12) ";
            this.btnBusinessView.Click += new System.EventHandler(this.btnBusinessView_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            // 
            // btnOpenCashbox
            // 
            this.btnOpenCashbox.Name = "btnOpenCashbox";
            this.btnOpenCashbox.Text = " 打开钱箱(F6) ";
            this.btnOpenCashbox.Click += new System.EventHandler(this.btnOpenCashbox_Click);
            // 
            // 付款栏的各付款按钮都打开结帐窗口，金额框显示上一单的付款
            // 
            foreach (System.Windows.Forms.ToolStripButton button in new System.Windows.Forms.ToolStripButton[] { this.btnPayCash, this.btnPayVisa, this.btnPayGift, this.btnKeepAccounts, this.btnPayCard })
            {
                button.Click += new System.EventHandler(this.btnSaveBusiness_Click);
            }
            this.btnPrint.Visible = false;
            this.txtCustomerType.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.RowStyles[1] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F);
            // 
            // dgvSale
            // 
            this.txtHandNum.ReadOnly = false;
            KeepTextBoxWidths(this.txtFind, this.txtNewCardSN, this.txtNewCardPassword);
            this.dgvSale.ReadOnly = false;
            this.dgvSale.Columns["INum"].ReadOnly = false;
            this.dgvSale.Columns["IPrice"].ReadOnly = false;
            this.dgvSale.Columns["IAgio"].ReadOnly = false;
            this.dgvSale.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSale_CellEndEdit);
            // 
            // dgvWork
            // 
            this.dgvWork.ReadOnly = false;
            this.dgvWork.Columns["IsDesignate"].ReadOnly = false;
            this.dgvWork.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWork_CellEndEdit);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.toolStripCustomer.ResumeLayout(false);
            this.toolStripCustomer.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Controls added by InitializeComponent onto the inherited toolbars; they are protected,
        /// so derived forms can reach them.
        /// </summary>
        protected System.Windows.Forms.ToolStripLabel toolStripLabelFind;
        protected System.Windows.Forms.ToolStripTextBox txtFind;
        protected System.Windows.Forms.ToolStripButton btnFindCustomer;
        protected System.Windows.Forms.ToolStripComboBox cboCustomerType;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        protected System.Windows.Forms.ToolStripButton btnAddTechnic;
        protected System.Windows.Forms.ToolStripButton btnAddProduct;
        protected System.Windows.Forms.ToolStripButton btnCutNum;
        protected System.Windows.Forms.ToolStripButton btnAddNum;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        protected System.Windows.Forms.ToolStripLabel toolStripLabelCardSN;
        protected System.Windows.Forms.ToolStripTextBox txtNewCardSN;
        protected System.Windows.Forms.ToolStripLabel toolStripLabelPassword;
        protected System.Windows.Forms.ToolStripTextBox txtNewCardPassword;
        protected System.Windows.Forms.ToolStripButton btnAddCard;
        protected System.Windows.Forms.ToolStripButton btnFillCard;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        protected System.Windows.Forms.ToolStripButton btnAddWork;
        protected System.Windows.Forms.ToolStripButton btnDelete;
        protected System.Windows.Forms.ToolStripButton btnSaveBusiness;
        protected System.Windows.Forms.ToolStripButton btnCancelDo;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        protected System.Windows.Forms.ToolStripButton btnBusinessView;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        protected System.Windows.Forms.ToolStripButton btnOpenCashbox;
    }
}
