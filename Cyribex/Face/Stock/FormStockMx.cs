/*
 * Read-only stock in/out detail list, ordered by BusinessDate, that totals the INum and ITotal
 * columns.
 */
using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品出入库明细：按日期和类型查询出入库单据及其产品明细（带合计）
    /// </summary>
    public class FormStockMx : Form
    {
        public FormStockMx()
        {
            InitializeComponent();
            // Loading runs after InitializeComponent, once the control already holds its query
            // settings.
            treeQueryControl1.Loading();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.treeQueryControl1 = new Cyribex.ControlLibrary.TreeQueryControl();
            this.SuspendLayout();
            // 
            // treeQueryControl1
            // 
            this.treeQueryControl1.AllowEdit = false;
            this.treeQueryControl1.AllowTreeList = false;
            this.treeQueryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeQueryControl1.Location = new System.Drawing.Point(0, 0);
            this.treeQueryControl1.Name = "treeQueryControl1";
            this.treeQueryControl1.OrderName = "BusinessDate";
            this.treeQueryControl1.QueryFieldIndex = 1;
            this.treeQueryControl1.SelectDataName = "StockMx";
            this.treeQueryControl1.SumColumns = "INum,ITotal";
            this.treeQueryControl1.XmlFileName = "StockMxList.xml";
            this.treeQueryControl1.SalonName = true;
            this.treeQueryControl1.Size = new System.Drawing.Size(900, 480);
            this.treeQueryControl1.TabIndex = 0;
            // 
            // FormStockMx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.Controls.Add(this.treeQueryControl1);
            this.Name = "FormStockMx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "产品出入库明细";
            this.ResumeLayout(false);
        }

        #endregion

        protected Cyribex.ControlLibrary.TreeQueryControl treeQueryControl1;
    }
}
