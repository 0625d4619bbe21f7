/*
 * Lists income and expense records in a query control, ordered by date with Total summed. The
 * selected row can be edited in the entry form or deleted after confirmation, and both actions
 * re-run the query afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cyribex.Face.Expense
{
    /// <summary>
    /// 收支明细：按日期和类型查询收入和支出（带合计），可修改和删除
    /// </summary>
    public class FormExpenseMx : Form
    {
        public FormExpenseMx()
        {
            InitializeComponent();
            treeQueryControl1.Loading();
        }

        /// <summary>
        /// 修改当前记录，保存后重新查询
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Null when the list is empty, in which case nothing happens.
            DataRowView current = (DataRowView)treeQueryControl1.BindingSourceDefault.Current;
            if (current != null)
            {
                FormExpenseInfo form = new FormExpenseInfo(current);
                form.ShowDialog();
                // Re-queries after the modal form closes, whether or not it saved.
                treeQueryControl1.Find();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            DataRowView current = (DataRowView)treeQueryControl1.BindingSourceDefault.Current;
            if (current != null && MessageBox.Show(" 确定要删除当前行数据？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Deletes by the row's ID column, then re-queries so the list and its total drop
                // the row.
                new BLL.Expense().Delete((int)current["ID"]);
                treeQueryControl1.Find();
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.treeQueryControl1 = new Cyribex.ControlLibrary.TreeQueryControl();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEdit,
            this.btnDel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(900, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = " 修改 ";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = " 删除 ";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // treeQueryControl1
            // 
            this.treeQueryControl1.AllowEdit = false;
            this.treeQueryControl1.AllowTreeList = false;
            this.treeQueryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeQueryControl1.Location = new System.Drawing.Point(0, 25);
            this.treeQueryControl1.Name = "treeQueryControl1";
            this.treeQueryControl1.OrderName = "BusinessDate";
            this.treeQueryControl1.QueryFieldIndex = 1;
            this.treeQueryControl1.SelectDataName = "Expense";
            this.treeQueryControl1.SumColumns = "Total";
            this.treeQueryControl1.XmlFileName = "ExpenseList.xml";
            this.treeQueryControl1.SalonName = true;
            this.treeQueryControl1.Size = new System.Drawing.Size(900, 475);
            this.treeQueryControl1.TabIndex = 1;
            // 
            // FormExpenseMx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.treeQueryControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormExpenseMx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "收支明细";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDel;
        private Cyribex.ControlLibrary.TreeQueryControl treeQueryControl1;
    }
}
