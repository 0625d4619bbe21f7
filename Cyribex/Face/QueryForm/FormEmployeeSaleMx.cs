/*
 * Shows employee performance detail in four tabs, each holding a query grid. The constructor loads
 * only the first tab's grid, and each other grid is loaded when its tab is selected. The view and
 * print buttons act on the selected tab's grid. Viewing opens the document for the current row's
 * BusinessID. Printing passes the grid's bound table to a report dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.ControlLibrary;
using Cyribex.Face.Report;
using Cyribex.Common;
using Cyribex.Face.Business;

namespace Cyribex.Face.QueryForm
{
    /// <summary>
    /// 员工业绩明细
    /// </summary>
    public partial class FormEmployeeSaleMx : Form
    {
        public FormEmployeeSaleMx()
        {
            InitializeComponent();
            // Only the first tab's grid is loaded here; the other three wait for their tab to be
            // selected.
            DgvBusiness.Loading();
        }

        private void customTabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Loading runs again each time one of these tabs is selected, so returning to a tab
            // reloads it. The first tab is not reloaded here.
            if (e.TabPage == tabSaleTechnic) DgvSaleTechnic.Loading();
            if (e.TabPage == tabSaleProduct) DgvSaleProduct.Loading();
            if (e.TabPage == tabSaleCard) DgvSaleCard.Loading();
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // If the selected tab matches none of the four, the click does nothing.
            if (customTabControl1.SelectedTab == tabBusinessList)
            {
                ViewBusiness(DgvBusiness.grdDefault);
            }
            else if (customTabControl1.SelectedTab == tabSaleTechnic)
            {
                ViewBusiness(DgvSaleTechnic.grdDefault);
            }
            else if (customTabControl1.SelectedTab == tabSaleProduct)
            {
                ViewBusiness(DgvSaleProduct.grdDefault);
            }
            else if (customTabControl1.SelectedTab == tabSaleCard)
            {
                ViewBusiness(DgvSaleCard.grdDefault);
            }
        }

        /// <summary>
        /// 单据查看
        /// </summary>
        /// <param name="dgv"></param>
        private void ViewBusiness(DataGridView dgv)
        {
            // Nothing opens when there is no current row or the grid is empty.
            if (dgv.CurrentRow != null && dgv.RowCount > 0)
            {
                DataGridViewRow dr = dgv.CurrentRow;
                // The grid must have a BusinessID column whose cell value unboxes to int.
                FormBusinessShow com = new FormBusinessShow((int)dr.Cells["BusinessID"].Value);
                com.ShowDialog();
            }
        }

        /// <summary>
        /// 打印对账单据
        /// </summary>
        private void btnPrintNote_Click(object sender, EventArgs e)
        {
            if (customTabControl1.SelectedTab == tabBusinessList)
            {
                // The grid must be bound to a DataTable for this cast to succeed.
                DataTable dt = (DataTable)DgvBusiness.BindingSourceDefault.DataSource;
                LoadReport(dt);
            }
            else if (customTabControl1.SelectedTab == tabSaleTechnic)
            {
                DataTable dt = (DataTable)DgvSaleTechnic.BindingSourceDefault.DataSource;
                LoadReport(dt);
            }
            else if (customTabControl1.SelectedTab == tabSaleProduct)
            {
                DataTable dt = (DataTable)DgvSaleProduct.BindingSourceDefault.DataSource;
                LoadReport(dt);
            }
            else if (customTabControl1.SelectedTab == tabSaleCard)
            {
                DataTable dt = (DataTable)DgvSaleCard.BindingSourceDefault.DataSource;
                LoadReport(dt);
            }
        }

        /// <summary>
        /// 加载报表
        /// </summary>
        /// <param name="dt"></param>
        private void LoadReport(DataTable dt)
        {
            // Passing DefaultView lets the report follow the view's sort and filter. Every tab
            // uses the same report file and data source name.
            FormReport com = new FormReport(dt.DefaultView);
            com.ReportPath = "EmployeeSaleMxReport_80mm.rdlc";
            com.ReportDataSourceName = "Mr_DataDataSet_DeductMx";
            com.ShowDialog();
        }
    }
}
