/*
 * Lists sold items from the BusinessSalesMx query in a docked TreeQueryControl that sums INum and
 * ITotal, and opens the bill behind a chosen row. The constructor builds the controls and then
 * loads the query. The toolbar button reads BusinessID from the control's current row and shows
 * FormBusinessShow modally.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cyribex.Face.Business
{
    /// <summary>
    /// 查看单据：按日期查询售出的项目（带合计），可打开项目所在的单据
    /// </summary>
    public class FormBusinessMx : Form
    {
        public FormBusinessMx()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer has already set the control's query
            // properties.
            treeQueryControl1.Loading();
        }

        /// <summary>
        /// 查看当前项目所在的单据
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            DataRowView current = (DataRowView)treeQueryControl1.BindingSourceDefault.Current;
            // Current is null when the bound list is empty, and then the click does nothing.
            if (current != null)
            {
                FormBusinessShow form = new FormBusinessShow((int)current["BusinessID"]);
                form.ShowDialog();
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.treeQueryControl1 = new Cyribex.ControlLibrary.TreeQueryControl();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnView});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(980, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnView
            // 
            this.btnView.Name = "btnView";
            this.btnView.Text = " 查看单据 ";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // treeQueryControl1
            // 
            this.treeQueryControl1.AllowEdit = false;
            this.treeQueryControl1.AllowTreeList = false;
            this.treeQueryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeQueryControl1.Location = new System.Drawing.Point(0, 25);
            this.treeQueryControl1.Name = "treeQueryControl1";
            this.treeQueryControl1.OrderName = "BusinessID";
            this.treeQueryControl1.QueryFieldIndex = 4;
            this.treeQueryControl1.SelectDataName = "BusinessSalesMx";
            this.treeQueryControl1.SumColumns = "INum,ITotal";
            this.treeQueryControl1.XmlFileName = "SalesMxList.xml";
            this.treeQueryControl1.SalonName = true;
            this.treeQueryControl1.Size = new System.Drawing.Size(980, 535);
            this.treeQueryControl1.TabIndex = 1;
            // 
            // FormBusinessMx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 560);
            this.Controls.Add(this.treeQueryControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormBusinessMx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看单据";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnView;
        private Cyribex.ControlLibrary.TreeQueryControl treeQueryControl1;
    }
}
