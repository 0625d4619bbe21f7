/*
 * Lists attendance records through a query control over "WorkAttendance", ordered by BusinessDate.
 * It deletes the current record by employee ID and business date and then re-runs the query to
 * refresh the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Employee
{
    /// <summary>
    /// 员工考勤明细：按日期和员工查询考勤记录，可删除员工某天的记录
    /// </summary>
    public class FormWorkAttendanceMx : Form
    {
        public FormWorkAttendanceMx()
        {
            InitializeComponent();
            treeQueryControl1.Loading();
        }

        /// <summary>
        /// 删除当前员工当天的考勤记录
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            DataRowView current = (DataRowView)treeQueryControl1.BindingSourceDefault.Current;
            // With no current row, or when the user picks Cancel, nothing happens.
            if (current != null && MessageBox.Show(" 确定要删除当前行数据？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // BusinessDate must hold a DateTime for this cast; DBNull would throw.
                new BLL.WorkAttendance().Delete(current["EmployeeID"].ToString(), (DateTime)current["BusinessDate"]);
                // Re-running the query makes the grid drop the deleted record.
                treeQueryControl1.Find();
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.treeQueryControl1 = new Cyribex.ControlLibrary.TreeQueryControl();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(900, 25);
            this.toolStrip1.TabIndex = 0;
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
            this.treeQueryControl1.QueryFieldIndex = 2;
            this.treeQueryControl1.SelectDataName = "WorkAttendance";
            this.treeQueryControl1.XmlFileName = "WorkAttendanceList.xml";
            this.treeQueryControl1.IsDisplayTotal = false;
            this.treeQueryControl1.SalonName = true;
            this.treeQueryControl1.Size = new System.Drawing.Size(900, 475);
            this.treeQueryControl1.TabIndex = 1;
            // 
            // FormWorkAttendanceMx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.treeQueryControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormWorkAttendanceMx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "员工考勤明细";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnDel;
        private Cyribex.ControlLibrary.TreeQueryControl treeQueryControl1;
    }
}
