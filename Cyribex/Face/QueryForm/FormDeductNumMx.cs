/*
 * Lists the count records of a card in a read-only grid. The caller passes the filter conditions
 * and the window caption. The form keeps the conditions until Load, joins them into one filter and
 * sends it with a fixed column list to the CardTechnicMx query, with rows ordered by BusinessID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cyribex.Common;

namespace Cyribex.Face.QueryForm
{
    /// <summary>
    /// 计次卡次数明细：按条件（卡号和续加次数或扣减次数）列出卡片的次数记录及其单据
    /// </summary>
    public class FormDeductNumMx : Form
    {
        /// <summary>
        /// Kept from the constructor so that Load can build the query filter from them.
        /// </summary>
        private List<SqlCondition> conditions;

        public FormDeductNumMx(List<SqlCondition> conditions, string title)
        {
            InitializeComponent();
            this.conditions = conditions;
            this.Text = title;
        }

        private void FormDeductNumMx_Load(object sender, EventArgs e)
        {
            SqlCondList condList = new SqlCondList();
            condList.AddRange(conditions);
            // Each column name in this list must match the header and format lines below, or the
            // indexer on Columns fails for the missing name.
            dgvNum.DataSource = new Cyribex.BLL.Query().SelectData("BusinessID,HandNum,BusinessDate,ID,IName,INum,IPrice,ITotal", "CardTechnicMx", condList.BuildCondition(), "BusinessID");
            dgvNum.Columns["BusinessID"].HeaderText = "流水号";
            dgvNum.Columns["HandNum"].HeaderText = "单号";
            dgvNum.Columns["BusinessDate"].HeaderText = "日期";
            dgvNum.Columns["ID"].HeaderText = "项目编号";
            dgvNum.Columns["IName"].HeaderText = "项目名称";
            dgvNum.Columns["INum"].HeaderText = "次数";
            dgvNum.Columns["IPrice"].HeaderText = "单次价格";
            dgvNum.Columns["ITotal"].HeaderText = "金额";
            // d shows only the short date. N0 shows counts as whole numbers with group separators,
            // and N2 shows prices and amounts with two decimals.
            dgvNum.Columns["BusinessDate"].DefaultCellStyle.Format = "d";
            dgvNum.Columns["INum"].DefaultCellStyle.Format = "N0";
            dgvNum.Columns["IPrice"].DefaultCellStyle.Format = "N2";
            dgvNum.Columns["ITotal"].DefaultCellStyle.Format = "N2";
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dgvNum = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNum)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvNum
            // 
            this.dgvNum.AllowUserToAddRows = false;
            this.dgvNum.AllowUserToDeleteRows = false;
            this.dgvNum.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNum.Name = "dgvNum";
            this.dgvNum.ReadOnly = true;
            this.dgvNum.RowHeadersVisible = false;
            this.dgvNum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNum.TabIndex = 0;
            // 
            // FormDeductNumMx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.dgvNum);
            this.Name = "FormDeductNumMx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormDeductNumMx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNum)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvNum;
    }
}
