/*
 * Lists business records in a query control and acts on the selected row. View opens a modal
 * detail form. Revise opens a modal edit form whose refresh event re-runs the query. Print shows a
 * detail form and calls its print routine. Every action first reads the selected record's ID and
 * does nothing when it is 0, which means no row is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cyribex.Face.Business
{
    /// <summary>
    /// 单据管理：按日期查询单据（带合计），可按流水号、单号、顾客或卡号查找；查看、修改或打印当前单据
    /// </summary>
    public class FormBusinessView : Form
    {
        public FormBusinessView()
        {
            InitializeComponent();
            // Runs once the designer code has set the query control's data name, ordering, sum
            // columns and list file.
            treeQueryControl1.Loading();
        }

        /// <summary>
        /// 当前单据的流水号；没有单据时为 0
        /// </summary>
        private int CurrentBusinessID
        {
            get
            {
                DataRowView current = (DataRowView)treeQueryControl1.BindingSourceDefault.Current;
                // Reads the BusinessID column of the row under the binding source's cursor; with
                // an empty list Current is null and 0 is returned.
                return current == null ? 0 : (int)current["BusinessID"];
            }
        }

        /// <summary>
        /// 单据查看
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (CurrentBusinessID != 0)
            {
                FormBusinessShow form = new FormBusinessShow(CurrentBusinessID);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 单据修改，修改保存后重新查询
        /// </summary>
        private void btnRevise_Click(object sender, EventArgs e)
        {
            if (CurrentBusinessID != 0)
            {
                FormBusinessRevise form = new FormBusinessRevise(CurrentBusinessID);
                // Subscribing Find makes the list re-query whenever the revise form raises its
                // refresh event.
                form.BusinessRefreshEvent += new FormBusinessRevise.BusinessRefreshDelegate(treeQueryControl1.Find);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 打印当前单据的小票（与单据查看的“单据打印”相同）
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (CurrentBusinessID != 0)
            {
                using (FormBusinessShow form = new FormBusinessShow(CurrentBusinessID))
                {
                    // The form is shown, then printed, and is disposed when the using block ends.
                    form.Show();
                    form.PrintBusiness();
                }
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnRevise = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.treeQueryControl1 = new Cyribex.ControlLibrary.TreeQueryControl();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnView,
            this.btnRevise,
            this.btnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(980, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnView
            // 
            this.btnView.Name = "btnView";
            this.btnView.Text = " 查看 ";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnRevise
            // 
            this.btnRevise.Name = "btnRevise";
            this.btnRevise.Text = " 修改 ";
            this.btnRevise.Click += new System.EventHandler(this.btnRevise_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = " 打印 ";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // treeQueryControl1
            // 
            this.treeQueryControl1.AllowEdit = false;
            this.treeQueryControl1.AllowTreeList = false;
            this.treeQueryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeQueryControl1.Location = new System.Drawing.Point(0, 25);
            this.treeQueryControl1.Name = "treeQueryControl1";
            this.treeQueryControl1.OrderName = "BusinessID";
            this.treeQueryControl1.QueryFieldIndex = 1;
            this.treeQueryControl1.SelectDataName = "Business";
            this.treeQueryControl1.SumColumns = "Totals,PayCash,PayVisa,PayGift,KeepAccounts,PayCard";
            this.treeQueryControl1.XmlFileName = "BusinessList.xml";
            this.treeQueryControl1.SalonName = true;
            this.treeQueryControl1.Size = new System.Drawing.Size(980, 535);
            this.treeQueryControl1.TabIndex = 1;
            // 
            // FormBusinessView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 560);
            this.Controls.Add(this.treeQueryControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormBusinessView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "单据管理";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnView;
        private System.Windows.Forms.ToolStripButton btnRevise;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private Cyribex.ControlLibrary.TreeQueryControl treeQueryControl1;
    }
}
