/*
 * Records clock-in or clock-out for the employees ticked in a grid. The shift, state and time come
 * from the constructor. On save, the chosen state decides whether each ticked employee gets a new
 * attendance record for today or an update to one that carries the end time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.Common;

namespace Cyribex.Face.BaseInfo.Employee
{
    /// <summary>
    /// 员工考勤：勾选员工，上班时添加当天的考勤记录（上班时间），下班时在员工当天的记录上写下班时间
    /// </summary>
    public class FormWorkAttendance : Form
    {
        /// <summary>
        /// Fixed for the form's life; btnSave_Click applies all three to every ticked employee.
        /// </summary>
        private string workOrder;
        private string workState;
        private string workTime;

        /// <param name="workOrder">班次</param>
        /// <param name="workState">上班或下班</param>
        /// <param name="workTime">时间</param>
        public FormWorkAttendance(string workOrder, string workState, string workTime)
        {
            InitializeComponent();
            this.workOrder = workOrder;
            this.workState = workState;
            this.workTime = workTime;
            // The title repeats shift, state and time, and the button shows the state, e.g. " 上班
            // ", so users see which action they confirm.
            this.Text = "员工考勤 " + workOrder + " " + workState + " " + workTime;
            btnSave.Text = " " + workState + " ";
            DataTable dt = new BLL.Query().SelectData("EmployeeID,EmployeeName,EmployeeType", "Employee", "", "EmployeeID");
            // DefaultValue only affects rows added later. Rows already loaded get DBNull in the
            // new column, so the loop sets false for the checkbox and the "Selected = True"
            // filter.
            dt.Columns.Add("Selected", typeof(bool)).DefaultValue = false;
            foreach (DataRow r in dt.Rows)
            {
                r["Selected"] = false;
            }
            dgvEmployee.DataSource = dt;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // 勾选写入当前行后还要提交到表中
            dgvEmployee.EndEdit();
            BindingContext[dgvEmployee.DataSource].EndCurrentEdit();
            DataRow[] selected = ((DataTable)dgvEmployee.DataSource).Select("Selected = True");
            // Nothing ticked means nothing is written and the form stays open.
            if (selected.Length == 0)
            {
                MessageBox.Show(" 请勾选考勤的员工！");
                return;
            }
            BLL.WorkAttendance bll = new BLL.WorkAttendance();
            foreach (DataRow r in selected)
            {
                Cyribex.Model.WorkAttendance model = new Cyribex.Model.WorkAttendance();
                model.EmployeeID = r["EmployeeID"].ToString();
                // DateTime.Today carries no time of day. The clock time travels separately as the
                // workTime text.
                model.BusinessDate = DateTime.Today;
                model.State = workState;
                // A clock-in adds a full record: name, shift, start time and the LocalHostName
                // setting as salon. Any other state sends only ID, today, state and end time to
                // Update.
                if (workState == "上班")
                {
                    model.EmployeeName = r["EmployeeName"].ToString();
                    model.WorkOrder = workOrder;
                    model.StartTime = workTime;
                    model.SalonName = ConfigHelper.GetConfiguration("LocalHostName");
                    bll.Add(model);
                }
                else
                {
                    model.EndTime = workTime;
                    bll.Update(model);
                }
            }
            MessageBox.Show(" 考勤完成！");
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.dgvEmployee = new System.Windows.Forms.DataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployee)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(400, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvEmployee
            // 
            this.dgvEmployee.AllowUserToAddRows = false;
            this.dgvEmployee.AllowUserToDeleteRows = false;
            this.dgvEmployee.AutoGenerateColumns = false;
            this.dgvEmployee.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvEmployee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.EmployeeID,
            this.EmployeeName,
            this.EmployeeType});
            this.dgvEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEmployee.Location = new System.Drawing.Point(0, 25);
            this.dgvEmployee.Name = "dgvEmployee";
            this.dgvEmployee.RowHeadersVisible = false;
            this.dgvEmployee.Size = new System.Drawing.Size(400, 335);
            this.dgvEmployee.TabIndex = 1;
            // 
            // Selected
            // 
            this.Selected.DataPropertyName = "Selected";
            this.Selected.HeaderText = "选择";
            this.Selected.Name = "Selected";
            this.Selected.Width = 50;
            // 
            // EmployeeID
            // 
            this.EmployeeID.DataPropertyName = "EmployeeID";
            this.EmployeeID.HeaderText = "员工编号";
            this.EmployeeID.Name = "EmployeeID";
            this.EmployeeID.ReadOnly = true;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "员工姓名";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            // 
            // EmployeeType
            // 
            this.EmployeeType.DataPropertyName = "EmployeeType";
            this.EmployeeType.HeaderText = "工作类型";
            this.EmployeeType.Name = "EmployeeType";
            this.EmployeeType.ReadOnly = true;
            // 
            // FormWorkAttendance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 360);
            this.Controls.Add(this.dgvEmployee);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormWorkAttendance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.DataGridView dgvEmployee;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeType;
    }
}
