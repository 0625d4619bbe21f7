/*
 * Read-only current stock list without date filtering, ordered by ProductID and totalling
 * ProductNum.
 */
using System;
using System.Windows.Forms;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 库存管理：各门店各产品的当前库存，可按产品查找
    /// </summary>
    public class FormStockQuery : Form
    {
        public FormStockQuery()
        {
            InitializeComponent();
            // Loading follows InitializeComponent so that the control already holds these query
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
            this.treeQueryControl1.AllowQueryDate = false;
            this.treeQueryControl1.OrderName = "ProductID";
            this.treeQueryControl1.QueryFieldIndex = 2;
            this.treeQueryControl1.SelectDataName = "Stock";
            this.treeQueryControl1.SumColumns = "ProductNum";
            this.treeQueryControl1.XmlFileName = "StockList.xml";
            this.treeQueryControl1.SalonName = true;
            this.treeQueryControl1.Size = new System.Drawing.Size(760, 480);
            this.treeQueryControl1.TabIndex = 0;
            // 
            // FormStockQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.treeQueryControl1);
            this.Name = "FormStockQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "库存管理";
            this.ResumeLayout(false);
        }

        #endregion

        protected Cyribex.ControlLibrary.TreeQueryControl treeQueryControl1;
    }
}
