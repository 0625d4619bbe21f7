/*
 * Shows a caller-supplied table in a read-only grid and, on a double-click of a data row or on
 * Enter, raises TechnicSelectEvent with the current row's ID cell as a string, then closes the
 * form. Callers subscribe before showing it, and the table must have an ID column.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cyribex.Face.SelectForm
{
    /// <summary>
    /// 项目选择：双击或回车选中一个服务项目，以其编号通知调用者
    /// </summary>
    public class FormTechnicSelect : Form
    {
        public delegate void TechnicSelectDelegate(string id);

        /// <summary>
        /// 选中项目时发生，参数为项目编号
        /// </summary>
        public event TechnicSelectDelegate TechnicSelectEvent;

        private DataGridView grdTechnic;

        public FormTechnicSelect(DataTable dt)
        {
            InitializeComponent();
            grdTechnic.DataSource = dt;
        }

        private void SelectTechnic()
        {
            // With no current row, for example an empty table, the form stays open.
            if (grdTechnic.CurrentRow == null)
            {
                return;
            }
            if (TechnicSelectEvent != null)
            {
                TechnicSelectEvent(grdTechnic.CurrentRow.Cells["ID"].Value.ToString());
            }
            Close();
        }

        private void grdTechnic_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                SelectTechnic();
            }
        }

        private void grdTechnic_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marked handled so the grid does not also treat Enter as its own navigation key.
                e.Handled = true;
                SelectTechnic();
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.grdTechnic = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdTechnic)).BeginInit();
            this.SuspendLayout();
            // 
            // grdTechnic
            // 
            this.grdTechnic.AllowUserToAddRows = false;
            this.grdTechnic.AllowUserToDeleteRows = false;
            this.grdTechnic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTechnic.Name = "grdTechnic";
            this.grdTechnic.ReadOnly = true;
            this.grdTechnic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTechnic.TabIndex = 0;
            this.grdTechnic.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTechnic_CellDoubleClick);
            this.grdTechnic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdTechnic_KeyDown);
            // 
            // FormTechnicSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.grdTechnic);
            this.Name = "FormTechnicSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "项目选择";
            ((System.ComponentModel.ISupportInitialize)(this.grdTechnic)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
