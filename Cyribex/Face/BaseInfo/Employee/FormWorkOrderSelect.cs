/*
 * Maintains the shift table and lets the user choose a shift, clock-in or clock-out, and a time.
 * The shift grid feeds the three text boxes. Add, edit and delete write through the business layer
 * and then reload the grid. OK publishes WorkOrder, WorkState and WorkTime and sets
 * DialogResult.OK, so a caller reads those properties only after that result.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Employee
{
    /// <summary>
    /// 员工考勤：设定班次（班次名称、上班和下班时间），选择班次、上班或下班和时间（默认为现在），确定后交给考勤窗体
    /// </summary>
    public class FormWorkOrderSelect : Form
    {
        /// <summary>班次</summary>
        public string WorkOrder { get; set; }
        /// <summary>上班或下班</summary>
        public string WorkState { get; set; }
        /// <summary>时间</summary>
        public string WorkTime { get; set; }

        public FormWorkOrderSelect()
        {
            InitializeComponent();
            // Index 0 is "上班", so a clock-in at the current time is preselected.
            cboWorkState.SelectedIndex = 0;
            dtpWorkTime.Value = DateTime.Now;
        }

        private void FormWorkOrderSelect_Load(object sender, EventArgs e)
        {
            WorkTimeShow();
        }

        /// <summary>
        /// 班次列表
        /// </summary>
        private void WorkTimeShow()
        {
            // The whole table is reloaded after each change. Columns are generated from the query,
            // so the lookups by name below only work once DataSource is set. ID is hidden but kept
            // for edit and delete.
            dgvWorkTime.DataSource = new BLL.Query().SelectData("*", "WorkTime", "", "ID");
            dgvWorkTime.Columns["ID"].Visible = false;
            dgvWorkTime.Columns["WorkOrder"].HeaderText = "班次";
            dgvWorkTime.Columns["StartWorkTime"].HeaderText = "上班时间";
            dgvWorkTime.Columns["EndWorkTime"].HeaderText = "下班时间";
        }

        /// <summary>
        /// Returns null when the grid has no current row. Otherwise the row is a DataRowView,
        /// because the grid is bound to a DataTable.
        /// </summary>
        private DataRowView CurrentWorkTime
        {
            get { return dgvWorkTime.CurrentRow == null ? null : (DataRowView)dgvWorkTime.CurrentRow.DataBoundItem; }
        }

        /// <summary>
        /// Copying the selected shift into the text boxes lets Edit change that shift. The handler
        /// also runs when a reload moves the selection.
        /// </summary>
        private void dgvWorkTime_SelectionChanged(object sender, EventArgs e)
        {
            if (CurrentWorkTime != null)
            {
                txtWorkOrder.Text = CurrentWorkTime["WorkOrder"].ToString();
                txtStartWorkTime.Text = CurrentWorkTime["StartWorkTime"].ToString();
                txtEndWorkTime.Text = CurrentWorkTime["EndWorkTime"].ToString();
            }
        }

        /// <summary>
        /// 班次资料；名称为空时提示
        /// </summary>
        private Cyribex.Model.WorkTime GetModel()
        {
            if (txtWorkOrder.Text.Trim() == "")
            {
                MessageBox.Show(" 请输入班次名称！");
                return null;
            }
            Cyribex.Model.WorkTime model = new Cyribex.Model.WorkTime();
            model.WorkOrder = txtWorkOrder.Text.Trim();
            model.StartWorkTime = txtStartWorkTime.Text.Trim();
            model.EndWorkTime = txtEndWorkTime.Text.Trim();
            return model;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Cyribex.Model.WorkTime model = GetModel();
            if (model != null)
            {
                new BLL.WorkTime().Add(model);
                WorkTimeShow();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Cyribex.Model.WorkTime model = GetModel();
            // Edit needs both valid input and a selected row. It keeps the row's ID and replaces
            // the other fields with the text box values.
            if (model != null && CurrentWorkTime != null)
            {
                model.ID = (int)CurrentWorkTime["ID"];
                new BLL.WorkTime().Update(model);
                WorkTimeShow();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (CurrentWorkTime != null && MessageBox.Show(" 确定要删除当前行数据？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                new BLL.WorkTime().Delete((int)CurrentWorkTime["ID"]);
                WorkTimeShow();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CurrentWorkTime == null)
            {
                MessageBox.Show(" 请选择班次！");
                return;
            }
            // The shift name comes from the selected grid row, not from the text box, so unsaved
            // typing is ignored. The time is 24-hour text, e.g. 2:05 PM gives "14:05".
            WorkOrder = CurrentWorkTime["WorkOrder"].ToString();
            WorkState = cboWorkState.Text;
            WorkTime = dtpWorkTime.Value.ToString("HH:mm");
            // Setting DialogResult on a form shown modally closes it. Cancel does the same through
            // btnCancel, which is also the form's CancelButton.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.dgvWorkTime = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtWorkOrder = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStartWorkTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEndWorkTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboWorkState = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpWorkTime = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWorkTime)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(420, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = " 新增班次 ";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = " 修改班次 ";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = " 删除班次 ";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // dgvWorkTime
            // 
            this.dgvWorkTime.AllowUserToAddRows = false;
            this.dgvWorkTime.AllowUserToDeleteRows = false;
            this.dgvWorkTime.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvWorkTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWorkTime.MultiSelect = false;
            this.dgvWorkTime.Name = "dgvWorkTime";
            this.dgvWorkTime.ReadOnly = true;
            this.dgvWorkTime.RowHeadersVisible = false;
            this.dgvWorkTime.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWorkTime.TabIndex = 1;
            this.dgvWorkTime.SelectionChanged += new System.EventHandler(this.dgvWorkTime_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtWorkOrder);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtStartWorkTime);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtEndWorkTime);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cboWorkState);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.dtpWorkTime);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 130);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "班次";
            // 
            // txtWorkOrder
            // 
            this.txtWorkOrder.Location = new System.Drawing.Point(50, 8);
            this.txtWorkOrder.Name = "txtWorkOrder";
            this.txtWorkOrder.Size = new System.Drawing.Size(70, 21);
            this.txtWorkOrder.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 12);
            this.label2.Name = "label2";
            this.label2.Text = "上班时间";
            // 
            // txtStartWorkTime
            // 
            this.txtStartWorkTime.Location = new System.Drawing.Point(190, 8);
            this.txtStartWorkTime.Name = "txtStartWorkTime";
            this.txtStartWorkTime.Size = new System.Drawing.Size(60, 21);
            this.txtStartWorkTime.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(260, 12);
            this.label3.Name = "label3";
            this.label3.Text = "下班时间";
            // 
            // txtEndWorkTime
            // 
            this.txtEndWorkTime.Location = new System.Drawing.Point(320, 8);
            this.txtEndWorkTime.Name = "txtEndWorkTime";
            this.txtEndWorkTime.Size = new System.Drawing.Size(60, 21);
            this.txtEndWorkTime.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 52);
            this.label4.Name = "label4";
            this.label4.Text = "考勤";
            // 
            // cboWorkState
            // 
            this.cboWorkState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWorkState.Items.AddRange(new object[] {
            "上班",
            "下班"});
            this.cboWorkState.Location = new System.Drawing.Point(50, 48);
            this.cboWorkState.Name = "cboWorkState";
            this.cboWorkState.Size = new System.Drawing.Size(70, 20);
            this.cboWorkState.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(130, 52);
            this.label5.Name = "label5";
            this.label5.Text = "时间";
            // 
            // dtpWorkTime
            // 
            this.dtpWorkTime.CustomFormat = "HH:mm";
            this.dtpWorkTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpWorkTime.Location = new System.Drawing.Point(190, 48);
            this.dtpWorkTime.Name = "dtpWorkTime";
            this.dtpWorkTime.ShowUpDown = true;
            this.dtpWorkTime.Size = new System.Drawing.Size(80, 21);
            this.dtpWorkTime.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(220, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormWorkOrderSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.dgvWorkTime);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormWorkOrderSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "员工考勤";
            this.Load += new System.EventHandler(this.FormWorkOrderSelect_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWorkTime)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDel;
        private System.Windows.Forms.DataGridView dgvWorkTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtWorkOrder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtStartWorkTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEndWorkTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboWorkState;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpWorkTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
