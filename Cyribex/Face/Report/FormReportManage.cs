/*
 * Hosts four query grids on tabs: document summaries, sales details, employee performance, and
 * income and expense. Each grid is set up in the designer with its data source, sort column,
 * summed columns and layout file. Printing takes the rows of the grid on the selected tab and
 * opens them in FormReport, with a report file and data source name that match that tab.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.ControlLibrary;
using Cyribex.MdiFormLibrary;

namespace Cyribex.Face.Report
{
    /// <summary>
    /// 报表中心：按日期查询单据汇总、销售明细、员工业绩和收支明细（带合计），当前页可打印
    /// </summary>
    public class FormReportManage : BaseForm
    {
        public FormReportManage()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so each grid already exists and carries its designer
            // settings when Loading is called.
            DgvBusiness.Loading();
            DgvSalesMx.Loading();
            DgvEmployeeSale.Loading();
            DgvExpense.Loading();
        }

        /// <summary>
        /// 打印当前页查询出的资料
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabBusiness)
            {
                LoadReport(DgvBusiness, "BusinessListReport_80mm.rdlc", "Mr_DataDataSet_Business");
            }
            else if (tabControl1.SelectedTab == tabSalesMx)
            {
                LoadReport(DgvSalesMx, "SalesMxReport_80mm.rdlc", "Mr_DataDataSet_SalesMx");
            }
            else if (tabControl1.SelectedTab == tabEmployeeSale)
            {
                // The employee tab uses the DeductMx data source name, which matches the DeductMx
                // query set on its grid.
                LoadReport(DgvEmployeeSale, "EmployeeSaleMxReport_80mm.rdlc", "Mr_DataDataSet_DeductMx");
            }
            else
            {
                // The expense tab reaches this branch, and so does any tab not matched by the
                // tests above.
                LoadReport(DgvExpense, "ExpenseReport_80mm.rdlc", "Mr_DataDataSet_Expense");
            }
        }

        /// <summary>
        /// 加载报表
        /// </summary>
        private void LoadReport(TreeQueryControl list, string reportPath, string reportDataSourceName)
        {
            // The grid's binding source must hold a DataTable. Its default view carries the
            // table's current sort and row filter into the report.
            FormReport form = new FormReport(((DataTable)list.BindingSourceDefault.DataSource).DefaultView);
            form.ReportPath = reportPath;
            form.ReportDataSourceName = reportDataSourceName;
            // The form is shown modally, so the preview is closed before this method returns.
            form.ShowDialog();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBusiness = new System.Windows.Forms.TabPage();
            this.DgvBusiness = new Cyribex.ControlLibrary.TreeQueryControl();
            this.tabSalesMx = new System.Windows.Forms.TabPage();
            this.DgvSalesMx = new Cyribex.ControlLibrary.TreeQueryControl();
            this.tabEmployeeSale = new System.Windows.Forms.TabPage();
            this.DgvEmployeeSale = new Cyribex.ControlLibrary.TreeQueryControl();
            this.tabExpense = new System.Windows.Forms.TabPage();
            this.DgvExpense = new Cyribex.ControlLibrary.TreeQueryControl();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(980, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = " 打印 ";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabBusiness);
            this.tabControl1.Controls.Add(this.tabSalesMx);
            this.tabControl1.Controls.Add(this.tabEmployeeSale);
            this.tabControl1.Controls.Add(this.tabExpense);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(980, 535);
            this.tabControl1.TabIndex = 1;
            // 
            // tabBusiness
            // 
            this.tabBusiness.Controls.Add(this.DgvBusiness);
            this.tabBusiness.Location = new System.Drawing.Point(4, 22);
            this.tabBusiness.Name = "tabBusiness";
            this.tabBusiness.Padding = new System.Windows.Forms.Padding(3);
            this.tabBusiness.Size = new System.Drawing.Size(972, 509);
            this.tabBusiness.TabIndex = 0;
            this.tabBusiness.Text = "单据汇总";
            this.tabBusiness.UseVisualStyleBackColor = true;
            // 
            // DgvBusiness
            // 
            this.DgvBusiness.AllowEdit = false;
            this.DgvBusiness.AllowTreeList = false;
            this.DgvBusiness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvBusiness.Location = new System.Drawing.Point(3, 3);
            this.DgvBusiness.Name = "DgvBusiness";
            this.DgvBusiness.OrderName = "BusinessID";
            this.DgvBusiness.QueryFieldIndex = 1;
            this.DgvBusiness.SalonName = true;
            this.DgvBusiness.SelectDataName = "Business";
            this.DgvBusiness.SumColumns = "Totals,PayCash,PayVisa,PayGift,KeepAccounts,PayCard";
            this.DgvBusiness.Size = new System.Drawing.Size(966, 503);
            this.DgvBusiness.TabIndex = 0;
            this.DgvBusiness.XmlFileName = "BusinessList.xml";
            // 
            // tabSalesMx
            // 
            this.tabSalesMx.Controls.Add(this.DgvSalesMx);
            this.tabSalesMx.Location = new System.Drawing.Point(4, 22);
            this.tabSalesMx.Name = "tabSalesMx";
            this.tabSalesMx.Padding = new System.Windows.Forms.Padding(3);
            this.tabSalesMx.Size = new System.Drawing.Size(972, 509);
            this.tabSalesMx.TabIndex = 1;
            this.tabSalesMx.Text = "销售明细";
            this.tabSalesMx.UseVisualStyleBackColor = true;
            // 
            // DgvSalesMx
            // 
            this.DgvSalesMx.AllowEdit = false;
            this.DgvSalesMx.AllowTreeList = false;
            this.DgvSalesMx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvSalesMx.Location = new System.Drawing.Point(3, 3);
            this.DgvSalesMx.Name = "DgvSalesMx";
            this.DgvSalesMx.OrderName = "BusinessID";
            this.DgvSalesMx.QueryFieldIndex = 4;
            this.DgvSalesMx.SalonName = true;
            this.DgvSalesMx.SelectDataName = "BusinessSalesMx";
            this.DgvSalesMx.SumColumns = "INum,ITotal";
            this.DgvSalesMx.Size = new System.Drawing.Size(966, 503);
            this.DgvSalesMx.TabIndex = 0;
            this.DgvSalesMx.XmlFileName = "SalesMxList.xml";
            // 
            // tabEmployeeSale
            // 
            this.tabEmployeeSale.Controls.Add(this.DgvEmployeeSale);
            this.tabEmployeeSale.Location = new System.Drawing.Point(4, 22);
            this.tabEmployeeSale.Name = "tabEmployeeSale";
            this.tabEmployeeSale.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmployeeSale.Size = new System.Drawing.Size(972, 509);
            this.tabEmployeeSale.TabIndex = 2;
            this.tabEmployeeSale.Text = "员工业绩";
            this.tabEmployeeSale.UseVisualStyleBackColor = true;
            // 
            // DgvEmployeeSale
            // 
            this.DgvEmployeeSale.AllowEdit = false;
            this.DgvEmployeeSale.AllowTreeList = true;
            this.DgvEmployeeSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvEmployeeSale.GroupName = "EmployeeName";
            this.DgvEmployeeSale.Location = new System.Drawing.Point(3, 3);
            this.DgvEmployeeSale.Name = "DgvEmployeeSale";
            this.DgvEmployeeSale.OrderName = "BusinessID";
            this.DgvEmployeeSale.QueryFieldIndex = 3;
            this.DgvEmployeeSale.SalonName = true;
            this.DgvEmployeeSale.SelectDataName = "DeductMx";
            this.DgvEmployeeSale.SumColumns = "ITotal,DeductMoney";
            this.DgvEmployeeSale.Size = new System.Drawing.Size(966, 503);
            this.DgvEmployeeSale.TabIndex = 0;
            this.DgvEmployeeSale.XmlFileName = "EmployeeSaleList.xml";
            // 
            // tabExpense
            // 
            this.tabExpense.Controls.Add(this.DgvExpense);
            this.tabExpense.Location = new System.Drawing.Point(4, 22);
            this.tabExpense.Name = "tabExpense";
            this.tabExpense.Padding = new System.Windows.Forms.Padding(3);
            this.tabExpense.Size = new System.Drawing.Size(972, 509);
            this.tabExpense.TabIndex = 3;
            this.tabExpense.Text = "收支明细";
            this.tabExpense.UseVisualStyleBackColor = true;
            // 
            // DgvExpense
            // 
            this.DgvExpense.AllowEdit = false;
            this.DgvExpense.AllowTreeList = false;
            this.DgvExpense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvExpense.Location = new System.Drawing.Point(3, 3);
            this.DgvExpense.Name = "DgvExpense";
            this.DgvExpense.OrderName = "BusinessDate";
            this.DgvExpense.QueryFieldIndex = 2;
            this.DgvExpense.SalonName = true;
            this.DgvExpense.SelectDataName = "Expense";
            this.DgvExpense.SumColumns = "Total";
            this.DgvExpense.Size = new System.Drawing.Size(966, 503);
            this.DgvExpense.TabIndex = 0;
            this.DgvExpense.XmlFileName = "ExpenseList.xml";
            // 
            // FormReportManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 560);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormReportManage";
            this.Text = "报表中心";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabBusiness;
        private Cyribex.ControlLibrary.TreeQueryControl DgvBusiness;
        private System.Windows.Forms.TabPage tabSalesMx;
        private Cyribex.ControlLibrary.TreeQueryControl DgvSalesMx;
        private System.Windows.Forms.TabPage tabEmployeeSale;
        private Cyribex.ControlLibrary.TreeQueryControl DgvEmployeeSale;
        private System.Windows.Forms.TabPage tabExpense;
        private Cyribex.ControlLibrary.TreeQueryControl DgvExpense;
    }
}
