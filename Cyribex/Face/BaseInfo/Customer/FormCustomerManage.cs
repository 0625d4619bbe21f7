/*
 * Manages customers and their cards in a three-part window: the query control on top lists
 * customers, the grid at lower left shows the current customer's cards, and the grid at lower
 * right shows the selected card's items. A change of current customer reloads the cards through
 * CustomerCardShow, and a change of card selection refills the detail panel through CardShow.
 * Saving writes the panel's values back for the selected card by its CardSN and then reloads both
 * levels.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.Face.Business;
using Cyribex.MdiFormLibrary;
using Cyribex.Model;

namespace Cyribex.Face.BaseInfo.Customer
{
    /// <summary>
    /// 顾客管理：列出顾客（每张卡片一行，可按姓名、简码、电话或卡片编号查询），“编辑”用 FormCustomer，
    /// “删除”连同顾客的卡片；下方是所选顾客的卡片和卡内项目，卡片的持卡名称、密码和购卡日期可修改
    /// </summary>
    public class FormCustomerManage : BaseForm
    {
        public FormCustomerManage()
        {
            InitializeComponent();
            // 顾客在前台收银售卡时建立，这里不新增
            this.treeQueryControl1.btnAdd.Visible = false;
            // The query control's own edit and delete buttons are wired to this form's handlers,
            // and CurrentChanged drives the card grid.
            this.treeQueryControl1.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.treeQueryControl1.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.treeQueryControl1.BindingSourceDefault.CurrentChanged += new EventHandler(this.BindingSourceDefault_CurrentChanged);
            this.treeQueryControl1.Loading();
            // 持卡名称从卡片资料中选择
            cboCardName.DataSource = new Cyribex.BLL.Query().GetList("", "卡片列表");
            cboCardName.DisplayMember = "Name";
            cboCardName.ValueMember = "IGuid";
        }

        private void FormCustomerManage_Load(object sender, EventArgs e)
        {
            // 卡片表格显示后才设列标题，否则显示时重新生成的列不带标题
            CustomerCardShow();
        }

        #region 顾客
        private DataRowView CurrentCustomer
        {
            // BindingSource.Current is null when the list has no rows, so callers check for null
            // before reading CustomerID.
            get { return (DataRowView)treeQueryControl1.BindingSourceDefault.Current; }
        }

        private void BindingSourceDefault_CurrentChanged(object sender, EventArgs e)
        {
            CustomerCardShow();
        }

        /// <summary>
        /// 编辑：FormCustomer 修改并保存列表的当前行，之后重新查询，使顾客的其他卡片行也显示修改
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The dialog edits the grid's current row directly. The list is requeried whatever the
            // dialog result is.
            if (treeQueryControl1.grdDefault.CurrentRow != null)
            {
                FormCustomer form = new FormCustomer(treeQueryControl1.grdDefault);
                form.ShowDialog();
                treeQueryControl1.Find();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (CurrentCustomer != null && MessageBox.Show(" 确定要删除当前顾客及其卡片？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                new Cyribex.BLL.Customer().Delete(CurrentCustomer["CustomerID"].ToString());
                treeQueryControl1.Find();
            }
        }

        private void btnCustomerInfo_Click(object sender, EventArgs e)
        {
            if (CurrentCustomer != null)
            {
                FormCustomerInfo form = new FormCustomerInfo(CurrentCustomer["CustomerID"].ToString());
                form.ShowDialog();
            }
        }
        #endregion

        #region 顾客卡片
        /// <summary>
        /// 当前顾客的卡片
        /// </summary>
        private void CustomerCardShow()
        {
            // With no current customer an empty id is passed, and the toolbar button is disabled
            // to match.
            FormCustomerInfo.CardListShow(dgvCard, CurrentCustomer == null ? "" : CurrentCustomer["CustomerID"].ToString());
            btnCustomerInfo.Enabled = CurrentCustomer != null;
            // The card grid has just been reloaded, so the detail panel is refilled for its new
            // selection.
            CardShow();
        }

        /// <summary>
        /// 当前卡片的资料和卡内项目
        /// </summary>
        private void CardShow()
        {
            // These are cleared before the row check so that nothing from the previous card stays
            // visible when no card is selected.
            dgvCard_Technic.DataSource = null;
            txtCardPassword.Text = "";
            panelCard.Enabled = btnSaveCard.Enabled = dgvCard.CurrentRow != null;
            if (dgvCard.CurrentRow != null)
            {
                // 卡片资料里已没有的卡片类型不选中，保存时不改
                cboCardName.SelectedValue = dgvCard.CurrentRow.Cells["CardGuid"].Value;
                // A null purchase date leaves the picker on the date it showed before, and a save
                // would write that date.
                if (dgvCard.CurrentRow.Cells["BuyCardDate"].Value != DBNull.Value)
                {
                    dtpBuyCardDate.Value = (DateTime)dgvCard.CurrentRow.Cells["BuyCardDate"].Value;
                }
                FormBusinessShow.CardTechnicShow(dgvCard_Technic, dgvCard.CurrentRow.Cells["CardSN"].Value.ToString());
            }
        }

        private void dgvCard_SelectionChanged(object sender, EventArgs e)
        {
            CardShow();
        }

        /// <summary>
        /// 保存卡片：不填新密码则密码不变，新密码与前台收银一样以散列值保存
        /// </summary>
        private void btnSaveCard_Click(object sender, EventArgs e)
        {
            if (dgvCard.CurrentRow == null)
            {
                return;
            }
            Customer_Card model = new Customer_Card();
            model.CardSN = dgvCard.CurrentRow.Cells["CardSN"].Value.ToString();
            // With no combo selection, CardGuid and CardName are left unset on the model.
            if (cboCardName.SelectedIndex >= 0)
            {
                model.CardGuid = cboCardName.SelectedValue.ToString();
                model.CardName = cboCardName.Text;
            }
            if (txtCardPassword.Text != "")
            {
                // The password is stored as the decimal text of the string's GetHashCode, which
                // can be negative; for example "-1234567" is stored as those characters.
                model.CardPassword = txtCardPassword.Text.GetHashCode().ToString();
            }
            // .Date removes the time part, so only the calendar day is saved.
            model.BuyCardDate = dtpBuyCardDate.Value.Date;
            new Cyribex.BLL.Customer().UpdateCustomerCard(model);
            MessageBox.Show(" 卡片资料保存成功！");
            // The cards are reloaded so the grid shows the saved name and date, and the panel is
            // filled again from the selected row.
            CustomerCardShow();
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// This is the designer layout. The customer list takes 320 of the 560 pixels of height.
        /// Below it the cards (460 pixels wide) sit beside their items, and the edit panel is
        /// docked under the card grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeQueryControl1 = new Cyribex.ControlLibrary.TreeQueryControl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvCard = new System.Windows.Forms.DataGridView();
            this.panelCard = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCardName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCardPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpBuyCardDate = new System.Windows.Forms.DateTimePicker();
            this.toolStripCard = new System.Windows.Forms.ToolStrip();
            this.btnCustomerInfo = new System.Windows.Forms.ToolStripButton();
            this.btnSaveCard = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvCard_Technic = new System.Windows.Forms.DataGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard)).BeginInit();
            this.panelCard.SuspendLayout();
            this.toolStripCard.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard_Technic)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.treeQueryControl1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(900, 560);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeQueryControl1
            // 
            this.treeQueryControl1.AllowEdit = true;
            this.treeQueryControl1.AllowQueryDate = false;
            this.treeQueryControl1.AllowTreeList = false;
            this.treeQueryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeQueryControl1.IsDisplayTotal = false;
            this.treeQueryControl1.Location = new System.Drawing.Point(0, 0);
            this.treeQueryControl1.Name = "treeQueryControl1";
            this.treeQueryControl1.OrderName = "CustomerName";
            this.treeQueryControl1.SalonName = false;
            this.treeQueryControl1.SelectDataName = "CustomerList";
            this.treeQueryControl1.Size = new System.Drawing.Size(900, 320);
            this.treeQueryControl1.SumColumns = null;
            this.treeQueryControl1.TabIndex = 0;
            this.treeQueryControl1.XmlFileName = "CustomerList.xml";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer2.Size = new System.Drawing.Size(900, 236);
            this.splitContainer2.SplitterDistance = 460;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvCard);
            this.groupBox1.Controls.Add(this.panelCard);
            this.groupBox1.Controls.Add(this.toolStripCard);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "顾客卡片";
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
            this.dgvCard.TabIndex = 1;
            this.dgvCard.SelectionChanged += new System.EventHandler(this.dgvCard_SelectionChanged);
            // 
            // panelCard
            // 
            this.panelCard.Controls.Add(this.label1);
            this.panelCard.Controls.Add(this.cboCardName);
            this.panelCard.Controls.Add(this.label2);
            this.panelCard.Controls.Add(this.txtCardPassword);
            this.panelCard.Controls.Add(this.label3);
            this.panelCard.Controls.Add(this.dtpBuyCardDate);
            this.panelCard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCard.Name = "panelCard";
            this.panelCard.Size = new System.Drawing.Size(454, 32);
            this.panelCard.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Text = "持卡名称:";
            // 
            // cboCardName
            // 
            this.cboCardName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCardName.Location = new System.Drawing.Point(66, 5);
            this.cboCardName.Name = "cboCardName";
            this.cboCardName.Size = new System.Drawing.Size(100, 20);
            this.cboCardName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 9);
            this.label2.Name = "label2";
            this.label2.Text = "新密码:";
            // 
            // txtCardPassword
            // 
            this.txtCardPassword.Location = new System.Drawing.Point(222, 5);
            this.txtCardPassword.Name = "txtCardPassword";
            this.txtCardPassword.PasswordChar = '*';
            this.txtCardPassword.Size = new System.Drawing.Size(70, 21);
            this.txtCardPassword.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(298, 9);
            this.label3.Name = "label3";
            this.label3.Text = "购卡日期:";
            // 
            // dtpBuyCardDate
            // 
            this.dtpBuyCardDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBuyCardDate.Location = new System.Drawing.Point(360, 5);
            this.dtpBuyCardDate.Name = "dtpBuyCardDate";
            this.dtpBuyCardDate.Size = new System.Drawing.Size(90, 21);
            this.dtpBuyCardDate.TabIndex = 2;
            // 
            // toolStripCard
            // 
            this.toolStripCard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCustomerInfo,
            this.btnSaveCard});
            this.toolStripCard.Name = "toolStripCard";
            this.toolStripCard.TabIndex = 0;
            // 
            // btnCustomerInfo
            // 
            this.btnCustomerInfo.Name = "btnCustomerInfo";
            this.btnCustomerInfo.Text = " 顾客资料 ";
            this.btnCustomerInfo.Click += new System.EventHandler(this.btnCustomerInfo_Click);
            // 
            // btnSaveCard
            // 
            this.btnSaveCard.Name = "btnSaveCard";
            this.btnSaveCard.Text = " 保存卡片 ";
            this.btnSaveCard.Click += new System.EventHandler(this.btnSaveCard_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvCard_Technic);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "卡片包含项目";
            // 
            // dgvCard_Technic
            // 
            this.dgvCard_Technic.AllowUserToAddRows = false;
            this.dgvCard_Technic.AllowUserToDeleteRows = false;
            this.dgvCard_Technic.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCard_Technic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCard_Technic.Name = "dgvCard_Technic";
            this.dgvCard_Technic.ReadOnly = true;
            this.dgvCard_Technic.RowHeadersVisible = false;
            this.dgvCard_Technic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCard_Technic.TabIndex = 0;
            // 
            // FormCustomerManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormCustomerManage";
            this.Text = "顾客管理";
            this.Load += new System.EventHandler(this.FormCustomerManage_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard)).EndInit();
            this.panelCard.ResumeLayout(false);
            this.panelCard.PerformLayout();
            this.toolStripCard.ResumeLayout(false);
            this.toolStripCard.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard_Technic)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Cyribex.ControlLibrary.TreeQueryControl treeQueryControl1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvCard;
        private System.Windows.Forms.Panel panelCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboCardName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCardPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpBuyCardDate;
        private System.Windows.Forms.ToolStrip toolStripCard;
        private System.Windows.Forms.ToolStripButton btnCustomerInfo;
        private System.Windows.Forms.ToolStripButton btnSaveCard;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvCard_Technic;
    }
}
