/*
 * Manages operator accounts in the UserManage table. The grid lists them through Query.SelectData,
 * selecting a row fills the edit panel, and add, edit and delete go through BLL.UserManage and
 * then reload the grid. The rights checklist is filled in the constructor from the captions of the
 * open FormMain's second-level menu items and toolbar buttons. A user's UserRights is the
 * comma-joined list of checked captions, so saved rights are matched to items by caption text
 * alone. Passwords are stored as the text of String.GetHashCode, and editing sets a password only
 * when the box is filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 操作员管理：列出操作员，新增、修改（密码以散列值保存，不填则不改）和删除；权限为要禁用的主窗体二级菜单和工具栏按钮的标题
    /// </summary>
    public class FormUserView : Form
    {
        public FormUserView()
        {
            InitializeComponent();
            // 可禁用的项目：主窗体的二级菜单和工具栏按钮
            FormMain main = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
            // With no FormMain open the checklist stays empty, so saving any user writes an empty
            // rights list.
            if (main != null)
            {
                // First() throws if the main form has no MenuStrip among its direct controls, and
                // only second-level items are listed.
                foreach (ToolStripMenuItem menu in main.Controls.OfType<MenuStrip>().First().Items)
                {
                    foreach (ToolStripItem item in menu.DropDownItems)
                    {
                        clbRights.Items.Add(item.Text);
                    }
                }
                // Find does not search nested controls, and [0] throws if no direct child is named
                // toolStrip1.
                foreach (ToolStripItem item in ((ToolStrip)main.Controls.Find("toolStrip1", false)[0]).Items)
                {
                    // Toolbar captions are trimmed and skipped when the same text already came
                    // from the menu, so each caption appears once.
                    if (item is ToolStripButton && !clbRights.Items.Contains(item.Text.Trim()))
                    {
                        clbRights.Items.Add(item.Text.Trim());
                    }
                }
            }
        }

        private void FormUserView_Load(object sender, EventArgs e)
        {
            UserShow();
        }

        private void UserShow()
        {
            // Selects these columns from UserManage with no condition, ordered by UserID.
            dgvUser.DataSource = new BLL.Query().SelectData("UserID,UserName,Manage,UserRights,UserRemark", "UserManage", "", "UserID");
            dgvUser.Columns["UserID"].Visible = false;
            dgvUser.Columns["UserName"].HeaderText = "操作员";
            dgvUser.Columns["Manage"].HeaderText = "管理者";
            dgvUser.Columns["UserRights"].HeaderText = "禁用的功能";
            dgvUser.Columns["UserRemark"].HeaderText = "备注";
        }

        private DataRowView CurrentUser
        {
            // Returns null when no row is current; callers use this as their guard.
            get { return dgvUser.CurrentRow == null ? null : (DataRowView)dgvUser.CurrentRow.DataBoundItem; }
        }

        private void dgvUser_SelectionChanged(object sender, EventArgs e)
        {
            if (CurrentUser != null)
            {
                txtUserName.Text = CurrentUser["UserName"].ToString();
                // Only the hash is stored, so the password box is cleared instead of filled.
                txtPassword.Text = "";
                txtRemark.Text = CurrentUser["UserRemark"].ToString();
                chkManage.Checked = (bool)CurrentUser["Manage"];
                // Splits on both ASCII and full-width commas and drops empty entries, for example
                // "A,B，C" gives three captions.
                string[] rights = CurrentUser["UserRights"].ToString().Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < clbRights.Items.Count; i++)
                {
                    // An item is ticked only when its caption exactly matches a stored entry.
                    clbRights.SetItemChecked(i, rights.Contains(clbRights.Items[i].ToString()));
                }
            }
        }

        /// <summary>
        /// 操作员资料；名称为空时提示
        /// </summary>
        private Model.UserManage GetModel()
        {
            if (txtUserName.Text.Trim() == "")
            {
                MessageBox.Show(" 请输入操作员名称！");
                return null;
            }
            Model.UserManage model = new Model.UserManage();
            model.UserName = txtUserName.Text.Trim();
            model.UserRemark = txtRemark.Text;
            model.Manage = chkManage.Checked;
            List<string> rights = new List<string>();
            foreach (object item in clbRights.CheckedItems)
            {
                rights.Add(item.ToString());
            }
            // Always joined with an ASCII comma, which the split in dgvUser_SelectionChanged reads
            // back.
            model.UserRights = string.Join(",", rights.ToArray());
            return model;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Model.UserManage model = GetModel();
            if (model == null)
            {
                return;
            }
            BLL.UserManage bll = new BLL.UserManage();
            if (bll.Exists(model.UserName))
            {
                MessageBox.Show(" 操作员名称重复，请重新输入！");
                return;
            }
            // An empty password box still produces a hash, since the hash of "" is stored.
            model.UserPassword = txtPassword.Text.GetHashCode().ToString();
            bll.Add(model);
            UserShow();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Model.UserManage model = GetModel();
            if (model == null || CurrentUser == null)
            {
                return;
            }
            BLL.UserManage bll = new BLL.UserManage();
            // The duplicate check is skipped when the name is unchanged, so saving a row under its
            // own name is not rejected.
            if (model.UserName != CurrentUser["UserName"].ToString() && bll.Exists(model.UserName))
            {
                MessageBox.Show(" 操作员名称重复，请重新输入！");
                return;
            }
            // The selected row's UserID tells Update which record to change.
            model.UserID = (int)CurrentUser["UserID"];
            if (txtPassword.Text != "")
            {
                model.UserPassword = txtPassword.Text.GetHashCode().ToString();
            }
            bll.Update(model);
            UserShow();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Without a selected row no prompt is shown.
            if (CurrentUser != null && MessageBox.Show(" 确定要删除当前行数据？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                new BLL.UserManage().Delete((int)CurrentUser["UserID"]);
                UserShow();
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.dgvUser = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.chkManage = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.clbRights = new System.Windows.Forms.CheckedListBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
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
            // dgvUser
            // 
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.AllowUserToDeleteRows = false;
            this.dgvUser.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUser.MultiSelect = false;
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.ReadOnly = true;
            this.dgvUser.RowHeadersVisible = false;
            this.dgvUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUser.TabIndex = 1;
            this.dgvUser.SelectionChanged += new System.EventHandler(this.dgvUser_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtUserName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Controls.Add(this.chkManage);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.clbRights);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 455);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Text = "操作员";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(70, 10);
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(150, 21);
            this.txtUserName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(70, 38);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(150, 21);
            this.txtPassword.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(70, 66);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(210, 21);
            this.txtRemark.TabIndex = 2;
            // 
            // chkManage
            // 
            this.chkManage.AutoSize = true;
            this.chkManage.Location = new System.Drawing.Point(70, 94);
            this.chkManage.Name = "chkManage";
            this.chkManage.TabIndex = 3;
            this.chkManage.Text = "管理者";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 122);
            this.label4.Name = "label4";
            this.label4.Text = "禁用的功能（勾选）";
            // 
            // clbRights
            // 
            this.clbRights.CheckOnClick = true;
            this.clbRights.Location = new System.Drawing.Point(12, 140);
            this.clbRights.Name = "clbRights";
            this.clbRights.Size = new System.Drawing.Size(270, 300);
            this.clbRights.TabIndex = 4;
            // 
            // FormUserView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.dgvUser);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormUserView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "操作员管理";
            this.Load += new System.EventHandler(this.FormUserView_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).EndInit();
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
        private System.Windows.Forms.DataGridView dgvUser;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.CheckBox chkManage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox clbRights;
    }
}
