/*
 * Lists the SMSInfo table in a read-only grid, copies the selected row's type and content into the
 * two text boxes, and adds, updates or deletes a template from those boxes. Each change queries
 * the table again through SMSInfoShow, which rebinds the grid and reapplies the column settings.
 * Edit and delete read the key from CurrentSMSInfo, so they act on whichever row is selected when
 * the button is pressed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cyribex.Face.SMS
{
    /// <summary>
    /// 短信模板：列出模板（类型和内容），新增、修改和删除
    /// </summary>
    public class FormSMSView : Form
    {
        public FormSMSView()
        {
            InitializeComponent();
        }

        private void FormSMSView_Load(object sender, EventArgs e)
        {
            SMSInfoShow();
        }

        private void SMSInfoShow()
        {
            // Rebinding rebuilds the grid's columns, so the settings below are reapplied after
            // each load; they index columns by name, so a result without SMSID, SType or SInfo
            // makes them throw.
            dgvSMSInfo.DataSource = new BLL.Query().SelectData("*", "SMSInfo", "", "SMSID");
            dgvSMSInfo.Columns["SMSID"].Visible = false;
            dgvSMSInfo.Columns["SType"].HeaderText = "模板类型";
            dgvSMSInfo.Columns["SInfo"].HeaderText = "短信内容";
            dgvSMSInfo.Columns["SInfo"].Width = 400;
        }

        private DataRowView CurrentSMSInfo
        {
            // Null when the grid has no current row, for example after reloading an empty table;
            // every caller checks for null before indexing.
            get { return dgvSMSInfo.CurrentRow == null ? null : (DataRowView)dgvSMSInfo.CurrentRow.DataBoundItem; }
        }

        private void dgvSMSInfo_SelectionChanged(object sender, EventArgs e)
        {
            // When the selection clears, the boxes keep their last text, which can then be added
            // as a new template.
            if (CurrentSMSInfo != null)
            {
                txtSType.Text = CurrentSMSInfo["SType"].ToString();
                txtSInfo.Text = CurrentSMSInfo["SInfo"].ToString();
            }
        }

        /// <summary>
        /// 模板资料；内容为空时提示
        /// </summary>
        private Cyribex.Model.SMSInfo GetModel()
        {
            // Only the content is required; the type may be empty, and text of spaces alone counts
            // as empty because of Trim.
            if (txtSInfo.Text.Trim() == "")
            {
                MessageBox.Show(" 请输入短信内容！");
                return null;
            }
            Cyribex.Model.SMSInfo model = new Cyribex.Model.SMSInfo();
            model.SType = txtSType.Text.Trim();
            model.SInfo = txtSInfo.Text.Trim();
            return model;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Cyribex.Model.SMSInfo model = GetModel();
            // A null model means the check failed and the message has already been shown.
            if (model != null)
            {
                new BLL.SMSInfo().Add(model);
                SMSInfoShow();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Cyribex.Model.SMSInfo model = GetModel();
            if (model != null && CurrentSMSInfo != null)
            {
                // The text comes from the boxes but the key comes from the selected row, so that
                // row must still be selected; the cast expects SMSID to come back as an int.
                model.SMSID = (int)CurrentSMSInfo["SMSID"];
                BLL.SMSInfo bll = new BLL.SMSInfo();
                // 别处已删除的模板不再保存
                if (bll.Exists(model.SMSID.Value))
                {
                    bll.Update(model);
                }
                // Reloads even when nothing was saved, so a template deleted elsewhere drops out
                // of the grid.
                SMSInfoShow();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // The prompt appears only when a row is selected; Cancel leaves the data unchanged.
            if (CurrentSMSInfo != null && MessageBox.Show(" 确定要删除当前行数据？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                new BLL.SMSInfo().Delete((int)CurrentSMSInfo["SMSID"]);
                SMSInfoShow();
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.dgvSMSInfo = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSType = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSInfo = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSMSInfo)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(560, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = " 新增 ";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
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
            // dgvSMSInfo
            // 
            this.dgvSMSInfo.AllowUserToAddRows = false;
            this.dgvSMSInfo.AllowUserToDeleteRows = false;
            this.dgvSMSInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSMSInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSMSInfo.MultiSelect = false;
            this.dgvSMSInfo.Name = "dgvSMSInfo";
            this.dgvSMSInfo.ReadOnly = true;
            this.dgvSMSInfo.RowHeadersVisible = false;
            this.dgvSMSInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSMSInfo.TabIndex = 1;
            this.dgvSMSInfo.SelectionChanged += new System.EventHandler(this.dgvSMSInfo_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtSType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtSInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 110);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "模板类型";
            // 
            // txtSType
            // 
            this.txtSType.Location = new System.Drawing.Point(80, 8);
            this.txtSType.MaxLength = 50;
            this.txtSType.Name = "txtSType";
            this.txtSType.Size = new System.Drawing.Size(150, 21);
            this.txtSType.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Text = "短信内容";
            // 
            // txtSInfo
            // 
            this.txtSInfo.Location = new System.Drawing.Point(80, 36);
            this.txtSInfo.Multiline = true;
            this.txtSInfo.Name = "txtSInfo";
            this.txtSInfo.Size = new System.Drawing.Size(460, 64);
            this.txtSInfo.TabIndex = 1;
            // 
            // FormSMSView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Controls.Add(this.dgvSMSInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormSMSView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "短信模板";
            this.Load += new System.EventHandler(this.FormSMSView_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSMSInfo)).EndInit();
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
        private System.Windows.Forms.DataGridView dgvSMSInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSInfo;
    }
}
