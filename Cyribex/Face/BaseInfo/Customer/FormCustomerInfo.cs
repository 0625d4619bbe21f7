using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.Face.Business;

namespace Cyribex.Face.BaseInfo.Customer
{
    /// <summary>
    /// 顾客资料：顾客的基本资料、来店与消费情况、所持卡片（余额及卡内项目）和消费单据，单据可打开查看
    /// </summary>
    public class FormCustomerInfo : Form
    {
        private string customerID;

        public FormCustomerInfo(string customerID)
        {
            InitializeComponent();
            this.customerID = customerID;
        }

        private void FormCustomerInfo_Load(object sender, EventArgs e)
        {
            CustomerShow();
            CardListShow(dgvCard, customerID);
            CardTechnicShow();
            BusinessListShow();
        }

        #region 顾客基本资料
        private void CustomerShow()
        {
            Cyribex.Model.Customer model = new Cyribex.BLL.Customer().GetModel(customerID);
            lblCustomerName.Text = model.CustomerName;
            lblCustomerSex.Text = model.CustomerSex;
            lblCustomerBirthday.Text = string.Format("{0:d}", model.CustomerBirthday);
            lblCustomerWork.Text = model.CustomerWork;
            lblCustomerMobilePhone.Text = model.CustomerMobilePhone;
            lblCustomerPhone.Text = model.CustomerPhone;
            lblCustomerEmail.Text = model.CustomerEmail;
            lblCustomerAddress.Text = model.CustomerAddress;
            lblCustomerRemark.Text = model.CustomerRemark;
            // 没有来过店的顾客 LastComeTime 为空，显示为空白
            lblLastComeTime.Text = string.Format("{0:d}", model.LastComeTime);
            lblComeToShopNum.Text = model.ComeToShopNum.ToString();
            lblConsumeTotal.Text = string.Format("{0:F}", model.ConsumeTotal);
            lblKeepAccountsSum.Text = string.Format("{0:F}", model.KeepAccountsSum);
            lblPoint.Text = model.TotalPoint.ToString();
        }
        #endregion

        #region 顾客卡片
        private static string CustomerCondition(string customerID)
        {
            return new SqlCondList { new SqlCondition(SqlCompareOper.Equal, "CustomerID", customerID, "AND") }.BuildCondition();
        }

        /// <summary>
        /// 顾客的卡片列入表格（顾客资料、顾客管理共用）
        /// </summary>
        public static void CardListShow(DataGridView dgvCard, string customerID)
        {
            Cyribex.BLL.Query bll = new Cyribex.BLL.Query();
            dgvCard.DataSource = bll.GetList(CustomerCondition(customerID), "顾客卡片列表");
            foreach (string name in new string[] { "CustomerName", "CustomerJm", "CustomerSex", "CustomerMobilePhone", "CustomerBirthday", "CardGuid", "CustomerID" })
            {
                dgvCard.Columns[name].Visible = false;
            }
            dgvCard.Columns["CardSN"].HeaderText = "卡片编号";
            dgvCard.Columns["CardName"].HeaderText = "持卡名称";
            dgvCard.Columns["CardBalance"].HeaderText = "余额";
            dgvCard.Columns["CardState"].HeaderText = "状态";
            dgvCard.Columns["BuyCardDate"].HeaderText = "购卡日期";
            dgvCard.Columns["CardBalance"].DefaultCellStyle.Format = "N2";
            dgvCard.Columns["BuyCardDate"].DefaultCellStyle.Format = "d";
        }

        /// <summary>
        /// 当前卡片包含的项目
        /// </summary>
        private void CardTechnicShow()
        {
            dgvCard_Technic.DataSource = null;
            if (dgvCard.CurrentRow != null)
            {
                FormBusinessShow.CardTechnicShow(dgvCard_Technic, dgvCard.CurrentRow.Cells["CardSN"].Value.ToString());
            }
        }

        private void dgvCard_SelectionChanged(object sender, EventArgs e)
        {
            CardTechnicShow();
        }
        #endregion

        #region 消费单据
        private void BusinessListShow()
        {
            Cyribex.BLL.Query bll = new Cyribex.BLL.Query();
            dgvBusiness.DataSource = bll.SelectData("BusinessID,HandNum,BusinessDate,BusinessTime,CardSN,Totals,PayCash,PayCard,KeepAccounts,UserName", "Business", CustomerCondition(customerID), "BusinessID DESC");
            dgvBusiness.Columns["BusinessID"].HeaderText = "流水号";
            dgvBusiness.Columns["HandNum"].HeaderText = "单号";
            dgvBusiness.Columns["BusinessDate"].HeaderText = "日期";
            dgvBusiness.Columns["BusinessTime"].HeaderText = "时间";
            dgvBusiness.Columns["CardSN"].HeaderText = "卡片编号";
            dgvBusiness.Columns["Totals"].HeaderText = "合计金额";
            dgvBusiness.Columns["PayCash"].HeaderText = "现金";
            dgvBusiness.Columns["PayCard"].HeaderText = "卡支付";
            dgvBusiness.Columns["KeepAccounts"].HeaderText = "赊账";
            dgvBusiness.Columns["UserName"].HeaderText = "操作员";
            dgvBusiness.Columns["BusinessDate"].DefaultCellStyle.Format = "d";
            foreach (string name in new string[] { "Totals", "PayCash", "PayCard", "KeepAccounts" })
            {
                dgvBusiness.Columns[name].DefaultCellStyle.Format = "N2";
            }
        }

        /// <summary>
        /// 单据查看
        /// </summary>
        private void btnBusinessShow_Click(object sender, EventArgs e)
        {
            if (dgvBusiness.CurrentRow != null)
            {
                FormBusinessShow form = new FormBusinessShow((int)dgvBusiness.CurrentRow.Cells["BusinessID"].Value);
                form.ShowDialog();
            }
        }

        private void dgvBusiness_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnBusinessShow_Click(sender, e);
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCustomerSex = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCustomerBirthday = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCustomerWork = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCustomerMobilePhone = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCustomerPhone = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCustomerEmail = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCustomerAddress = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblCustomerRemark = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblLastComeTime = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblComeToShopNum = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblConsumeTotal = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblKeepAccountsSum = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblPoint = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvCard = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvCard_Technic = new System.Windows.Forms.DataGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dgvBusiness = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnBusinessShow = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard_Technic)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusiness)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblCustomerName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblCustomerSex);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblCustomerBirthday);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblCustomerWork);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblCustomerMobilePhone);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblCustomerPhone);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblCustomerEmail);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lblCustomerAddress);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.lblCustomerRemark);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lblLastComeTime);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.lblComeToShopNum);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.lblConsumeTotal);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.lblKeepAccountsSum);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.lblPoint);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(820, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "顾客资料";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Text = "顾客姓名:";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerName.Location = new System.Drawing.Point(76, 22);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(100, 18);
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 25);
            this.label2.Name = "label2";
            this.label2.Text = "性别:";
            // 
            // lblCustomerSex
            // 
            this.lblCustomerSex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerSex.Location = new System.Drawing.Point(256, 22);
            this.lblCustomerSex.Name = "lblCustomerSex";
            this.lblCustomerSex.Size = new System.Drawing.Size(100, 18);
            this.lblCustomerSex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(372, 25);
            this.label3.Name = "label3";
            this.label3.Text = "生日:";
            // 
            // lblCustomerBirthday
            // 
            this.lblCustomerBirthday.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerBirthday.Location = new System.Drawing.Point(436, 22);
            this.lblCustomerBirthday.Name = "lblCustomerBirthday";
            this.lblCustomerBirthday.Size = new System.Drawing.Size(100, 18);
            this.lblCustomerBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(552, 25);
            this.label4.Name = "label4";
            this.label4.Text = "职业:";
            // 
            // lblCustomerWork
            // 
            this.lblCustomerWork.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerWork.Location = new System.Drawing.Point(616, 22);
            this.lblCustomerWork.Name = "lblCustomerWork";
            this.lblCustomerWork.Size = new System.Drawing.Size(100, 18);
            this.lblCustomerWork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 51);
            this.label5.Name = "label5";
            this.label5.Text = "手机号码:";
            // 
            // lblCustomerMobilePhone
            // 
            this.lblCustomerMobilePhone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerMobilePhone.Location = new System.Drawing.Point(76, 48);
            this.lblCustomerMobilePhone.Name = "lblCustomerMobilePhone";
            this.lblCustomerMobilePhone.Size = new System.Drawing.Size(100, 18);
            this.lblCustomerMobilePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(192, 51);
            this.label6.Name = "label6";
            this.label6.Text = "联系电话:";
            // 
            // lblCustomerPhone
            // 
            this.lblCustomerPhone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerPhone.Location = new System.Drawing.Point(256, 48);
            this.lblCustomerPhone.Name = "lblCustomerPhone";
            this.lblCustomerPhone.Size = new System.Drawing.Size(100, 18);
            this.lblCustomerPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(372, 51);
            this.label7.Name = "label7";
            this.label7.Text = "电子邮件:";
            // 
            // lblCustomerEmail
            // 
            this.lblCustomerEmail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerEmail.Location = new System.Drawing.Point(436, 48);
            this.lblCustomerEmail.Name = "lblCustomerEmail";
            this.lblCustomerEmail.Size = new System.Drawing.Size(100, 18);
            this.lblCustomerEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 77);
            this.label8.Name = "label8";
            this.label8.Text = "联系地址:";
            // 
            // lblCustomerAddress
            // 
            this.lblCustomerAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerAddress.Location = new System.Drawing.Point(76, 74);
            this.lblCustomerAddress.Name = "lblCustomerAddress";
            this.lblCustomerAddress.Size = new System.Drawing.Size(260, 18);
            this.lblCustomerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(352, 77);
            this.label9.Name = "label9";
            this.label9.Text = "备注:";
            // 
            // lblCustomerRemark
            // 
            this.lblCustomerRemark.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerRemark.Location = new System.Drawing.Point(416, 74);
            this.lblCustomerRemark.Name = "lblCustomerRemark";
            this.lblCustomerRemark.Size = new System.Drawing.Size(260, 18);
            this.lblCustomerRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 103);
            this.label10.Name = "label10";
            this.label10.Text = "最近来店:";
            // 
            // lblLastComeTime
            // 
            this.lblLastComeTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastComeTime.Location = new System.Drawing.Point(76, 100);
            this.lblLastComeTime.Name = "lblLastComeTime";
            this.lblLastComeTime.Size = new System.Drawing.Size(80, 18);
            this.lblLastComeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(172, 103);
            this.label11.Name = "label11";
            this.label11.Text = "来店次数:";
            // 
            // lblComeToShopNum
            // 
            this.lblComeToShopNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblComeToShopNum.Location = new System.Drawing.Point(236, 100);
            this.lblComeToShopNum.Name = "lblComeToShopNum";
            this.lblComeToShopNum.Size = new System.Drawing.Size(80, 18);
            this.lblComeToShopNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(332, 103);
            this.label12.Name = "label12";
            this.label12.Text = "消费总额:";
            // 
            // lblConsumeTotal
            // 
            this.lblConsumeTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblConsumeTotal.Location = new System.Drawing.Point(396, 100);
            this.lblConsumeTotal.Name = "lblConsumeTotal";
            this.lblConsumeTotal.Size = new System.Drawing.Size(80, 18);
            this.lblConsumeTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(492, 103);
            this.label13.Name = "label13";
            this.label13.Text = "欠款:";
            // 
            // lblKeepAccountsSum
            // 
            this.lblKeepAccountsSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKeepAccountsSum.Location = new System.Drawing.Point(556, 100);
            this.lblKeepAccountsSum.Name = "lblKeepAccountsSum";
            this.lblKeepAccountsSum.Size = new System.Drawing.Size(80, 18);
            this.lblKeepAccountsSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(652, 103);
            this.label14.Name = "label14";
            this.label14.Text = "积分:";
            // 
            // lblPoint
            // 
            this.lblPoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPoint.Location = new System.Drawing.Point(716, 100);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(80, 18);
            this.lblPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 130);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer1.Size = new System.Drawing.Size(820, 430);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer2.Size = new System.Drawing.Size(820, 200);
            this.splitContainer2.SplitterDistance = 400;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvCard);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "顾客卡片";
            // 
            // dgvCard
            // 
            this.dgvCard.AllowUserToAddRows = false;
            this.dgvCard.AllowUserToDeleteRows = false;
            this.dgvCard.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCard.MultiSelect = false;
            this.dgvCard.Name = "dgvCard";
            this.dgvCard.ReadOnly = true;
            this.dgvCard.RowHeadersVisible = false;
            this.dgvCard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCard.TabIndex = 0;
            this.dgvCard.SelectionChanged += new System.EventHandler(this.dgvCard_SelectionChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvCard_Technic);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "卡片包含项目";
            // 
            // dgvCard_Technic
            // 
            this.dgvCard_Technic.AllowUserToAddRows = false;
            this.dgvCard_Technic.AllowUserToDeleteRows = false;
            this.dgvCard_Technic.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCard_Technic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCard_Technic.MultiSelect = false;
            this.dgvCard_Technic.Name = "dgvCard_Technic";
            this.dgvCard_Technic.ReadOnly = true;
            this.dgvCard_Technic.RowHeadersVisible = false;
            this.dgvCard_Technic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCard_Technic.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dgvBusiness);
            this.groupBox4.Controls.Add(this.toolStrip1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "消费单据";
            // 
            // dgvBusiness
            // 
            this.dgvBusiness.AllowUserToAddRows = false;
            this.dgvBusiness.AllowUserToDeleteRows = false;
            this.dgvBusiness.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvBusiness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBusiness.MultiSelect = false;
            this.dgvBusiness.Name = "dgvBusiness";
            this.dgvBusiness.ReadOnly = true;
            this.dgvBusiness.RowHeadersVisible = false;
            this.dgvBusiness.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBusiness.TabIndex = 1;
            this.dgvBusiness.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBusiness_CellDoubleClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBusinessShow});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // btnBusinessShow
            // 
            this.btnBusinessShow.Name = "btnBusinessShow";
            this.btnBusinessShow.Text = " 查看单据 ";
            this.btnBusinessShow.Click += new System.EventHandler(this.btnBusinessShow_Click);
            // 
            // FormCustomerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormCustomerInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "顾客资料";
            this.Load += new System.EventHandler(this.FormCustomerInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard_Technic)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusiness)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCustomerSex;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCustomerBirthday;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCustomerWork;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCustomerMobilePhone;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCustomerPhone;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblCustomerEmail;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblCustomerAddress;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblCustomerRemark;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblLastComeTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblComeToShopNum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblConsumeTotal;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblKeepAccountsSum;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblPoint;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvCard;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvCard_Technic;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dgvBusiness;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnBusinessShow;
    }
}
