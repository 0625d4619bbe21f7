/*
 * Collects a stock bill header and a list of product lines, then passes both to BLL.Stock().Save
 * together with the in/out flag and the LocalHostName store. Derived forms call the protected
 * constructor, which sets the title used as the bill type, the direction, and whether the
 * counterpart-store box shows; the public constructor only builds the controls and gives the line
 * table no columns. Lines come from a product picker and hold quantity and price as editable
 * strings. Saving parses them, sums quantity times price into the header total, links header and
 * lines by one new GUID, and clears the lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.Face.SelectForm;
using Cyribex.Model;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 出入库单据：日期、经办人、摘要、备注（调入、调出另有对方门店）和产品明细，保存时以窗体标题为单据类型，
    /// 按入库或出库改变本店（LocalHostName）的库存。进货、退货、领用、损耗、调入、调出由此派生
    /// </summary>
    public class FormStockBill : Form
    {
        /// <summary>
        /// 是否入库
        /// </summary>
        private bool isInStock;

        /// <summary>
        /// Line table behind dgvMx; every column is a string, so the grid accepts any text and
        /// numbers are checked only on save.
        /// </summary>
        private DataTable dtMx = new DataTable();

        public FormStockBill()
        {
            InitializeComponent();
        }

        /// <param name="type">单据类型（窗体标题）</param>
        /// <param name="isInStock">是否入库</param>
        /// <param name="inOrTo">对方门店的标题；为 null 时没有对方门店</param>
        protected FormStockBill(string type, bool isInStock, string inOrTo)
            : this()
        {
            this.Text = type;
            this.isInStock = isInStock;
            lblInOrTo.Text = inOrTo;
            // A null title hides both the label and the box, and btnSave then stores an empty
            // InOrTo.
            lblInOrTo.Visible = inOrTo != null;
            txtInOrTo.Visible = inOrTo != null;
            // Filled with the signed-in user's name but left editable.
            txtUserName.Text = BLL.UserManage.CurrentUser.UserName;
            dtMx.Columns.Add("ProductID", typeof(string));
            dtMx.Columns.Add("ProductName", typeof(string));
            dtMx.Columns.Add("INum", typeof(string));
            dtMx.Columns.Add("IPrice", typeof(string));
            dgvMx.DataSource = dtMx;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataTable products = new BLL.Query().GetList("", "产品列表");
            FormTechnicSelect form = new FormTechnicSelect(products);
            form.Text = "产品资料";
            form.TechnicSelectEvent += delegate(string id)
            {
                // Looks the picked ID up in the same table the picker showed, so the row comes
                // from that list.
                DataRow product = products.Select(new SqlCondList { new SqlCondition(SqlCompareOper.Equal, "ID", id, "AND") }.BuildCondition())[0];
                // Each pick adds a line with quantity 1 and the price formatted to two decimals,
                // for example 12.5 becomes 12.50; picking the same product twice gives two lines.
                dtMx.Rows.Add(product["ID"], product["Name"], "1", string.Format("{0:F2}", product["Price"]));
            };
            // Modal, and the picker closes after one pick, so one click of Add adds at most one
            // line.
            form.ShowDialog(this);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvMx.CurrentRow != null)
            {
                dtMx.Rows.RemoveAt(dgvMx.CurrentRow.Index);
            }
        }

        /// <summary>
        /// 保存：没有产品或数量、单价不是数字时提示，不保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit before the rows are read.
            dgvMx.EndEdit();
            if (dtMx.Rows.Count == 0)
            {
                MessageBox.Show(" 请添加产品！");
                return;
            }
            // One GUID shared by the header and every line, linking them.
            string businessGuid = Guid.NewGuid().ToString();
            List<Stock_List_Mx> list = new List<Stock_List_Mx>();
            decimal total = 0m;
            foreach (DataRow r in dtMx.Rows)
            {
                decimal num, price;
                // Parsing uses the current culture; one bad row stops the save before anything is
                // written, because the lines are handed on only after the loop.
                if (!decimal.TryParse(r["INum"].ToString(), out num) || !decimal.TryParse(r["IPrice"].ToString(), out price))
                {
                    MessageBox.Show(" 产品【" + r["ProductName"] + "】的数量或单价不是数字！");
                    return;
                }
                Stock_List_Mx mx = new Stock_List_Mx();
                mx.ProductID = r["ProductID"].ToString();
                mx.ProductName = r["ProductName"].ToString();
                mx.INum = num;
                mx.IPrice = price;
                mx.ITotal = num * price;
                mx.BusinessGuid = businessGuid;
                list.Add(mx);
                // Example: quantity 2 at price 12.50 gives a line total of 25.00, and the same
                // amount is added to the bill total.
                total += num * price;
            }
            // The same store name goes into the header and is passed as the store whose stock Save
            // changes.
            string salonName = ConfigHelper.GetConfiguration("LocalHostName");
            Stock_List stockList = new Stock_List();
            stockList.SalonName = salonName;
            // Stored as a short date string in the current culture's format.
            stockList.BusinessDate = dtpBusinessDate.Value.ToShortDateString();
            // The form title is the bill type, so changing a derived form's title changes the type
            // that is stored.
            stockList.Type = this.Text;
            stockList.Total = total;
            stockList.UserName = txtUserName.Text;
            stockList.Summary = txtSummary.Text;
            stockList.Remark = txtRemark.Text;
            // A hidden box saves as empty even if it holds text.
            stockList.InOrTo = txtInOrTo.Visible ? txtInOrTo.Text : "";
            stockList.BusinessGuid = businessGuid;
            new BLL.Stock().Save(stockList, list, isInStock, salonName);
            MessageBox.Show(" 保存成功！");
            // Only the lines are cleared; the header fields keep their text for the next bill.
            dtMx.Rows.Clear();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpBusinessDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblInOrTo = new System.Windows.Forms.Label();
            this.txtInOrTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSummary = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.dgvMx = new System.Windows.Forms.DataGridView();
            this.colProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colINum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMx)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnDelete,
            this.btnSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = " 添加产品 ";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = " 删除 ";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = " 保存 ";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpBusinessDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.lblInOrTo);
            this.groupBox1.Controls.Add(this.txtInOrTo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtSummary);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtRemark);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 84);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "单据";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Text = "日期";
            // 
            // dtpBusinessDate
            // 
            this.dtpBusinessDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBusinessDate.Location = new System.Drawing.Point(60, 20);
            this.dtpBusinessDate.Name = "dtpBusinessDate";
            this.dtpBusinessDate.Size = new System.Drawing.Size(110, 21);
            this.dtpBusinessDate.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 24);
            this.label2.Name = "label2";
            this.label2.Text = "经办人";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(240, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(100, 21);
            this.txtUserName.TabIndex = 1;
            // 
            // lblInOrTo
            // 
            this.lblInOrTo.AutoSize = true;
            this.lblInOrTo.Location = new System.Drawing.Point(360, 24);
            this.lblInOrTo.Name = "lblInOrTo";
            // 
            // txtInOrTo
            // 
            this.txtInOrTo.Location = new System.Drawing.Point(430, 20);
            this.txtInOrTo.Name = "txtInOrTo";
            this.txtInOrTo.Size = new System.Drawing.Size(150, 21);
            this.txtInOrTo.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 56);
            this.label3.Name = "label3";
            this.label3.Text = "摘要";
            // 
            // txtSummary
            // 
            this.txtSummary.Location = new System.Drawing.Point(60, 52);
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.Size = new System.Drawing.Size(280, 21);
            this.txtSummary.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(360, 56);
            this.label4.Name = "label4";
            this.label4.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(430, 52);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(150, 21);
            this.txtRemark.TabIndex = 4;
            // 
            // dgvMx
            // 
            this.dgvMx.AllowUserToAddRows = false;
            this.dgvMx.AutoGenerateColumns = false;
            this.dgvMx.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProductID,
            this.colProductName,
            this.colINum,
            this.colIPrice});
            this.dgvMx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMx.Location = new System.Drawing.Point(0, 109);
            this.dgvMx.Name = "dgvMx";
            this.dgvMx.Size = new System.Drawing.Size(600, 291);
            this.dgvMx.TabIndex = 2;
            // 
            // colProductID
            // 
            this.colProductID.DataPropertyName = "ProductID";
            this.colProductID.HeaderText = "产品编号";
            this.colProductID.Name = "colProductID";
            this.colProductID.ReadOnly = true;
            // 
            // colProductName
            // 
            this.colProductName.DataPropertyName = "ProductName";
            this.colProductName.HeaderText = "产品名称";
            this.colProductName.Name = "colProductName";
            this.colProductName.ReadOnly = true;
            this.colProductName.Width = 180;
            // 
            // colINum
            // 
            this.colINum.DataPropertyName = "INum";
            this.colINum.HeaderText = "数量";
            this.colINum.Name = "colINum";
            // 
            // colIPrice
            // 
            this.colIPrice.DataPropertyName = "IPrice";
            this.colIPrice.HeaderText = "单价";
            this.colIPrice.Name = "colIPrice";
            // 
            // FormStockBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.dgvMx);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormStockBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpBusinessDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblInOrTo;
        private System.Windows.Forms.TextBox txtInOrTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSummary;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.DataGridView dgvMx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colINum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIPrice;
    }
}
