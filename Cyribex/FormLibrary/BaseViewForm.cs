/*
 * Base for list forms. A derived form sets up treeQueryControl1 and calls Loading(), which hooks
 * the control's Add, Edit and Delete buttons to the handlers here and loads the list. Add and Edit
 * open the modal form that the overridable CreateEditForm returns, and Delete calls the
 * overridable DeleteData. When a handler detects a change, it calls DataChanged, which re-runs the
 * query and raises RefreshDataEvent with the table name as the sender.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cyribex.FormLibrary
{
    /// <summary>
    /// 资料列表窗体的基类：treeQueryControl1 列出 SelectDataName 表的资料（列的样式取自 XmlFileName），
    /// “新增”“编辑”打开 CreateEditForm 返回的编辑窗体，保存后重新查询列表，“删除”确认后调用 DeleteData；
    /// 资料有改动时以表名作 sender 触发 RefreshDataEvent，前台收银据此重新载入该表
    /// </summary>
    public class BaseViewForm : Form
    {
        /// <summary>
        /// 资料改变后通知前台收银刷新
        /// </summary>
        public event EventHandler RefreshDataEvent;
        protected Cyribex.ControlLibrary.TreeQueryControl treeQueryControl1;

        public BaseViewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定按钮事件并载入资料；派生窗体设定 treeQueryControl1 的属性后调用
        /// </summary>
        protected void Loading()
        {
            // Each call adds these handlers again, so Loading must run once per form or a single
            // click would run a handler more than once.
            this.treeQueryControl1.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.treeQueryControl1.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.treeQueryControl1.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            treeQueryControl1.Loading();
        }

        /// <summary>
        /// 编辑 bindingSource 当前行的窗体
        /// </summary>
        /// <param name="isAdd">是否新增</param>
        protected virtual Form CreateEditForm(bool isAdd, BindingSource bindingSource)
        {
            // The base returns null, while the Add and Edit handlers call ShowDialog on the
            // result, so any derived form that lets users add or edit must override this.
            return null;
        }

        /// <summary>
        /// 从数据库删除一行资料
        /// </summary>
        protected virtual void DeleteData(DataRow row)
        {
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // 新增的资料填在一张结构相同的空表里，保存后重新查询列表
            BindingSource adding = new BindingSource(((DataTable)treeQueryControl1.BindingSourceDefault.DataSource).Clone(), "");
            adding.AddNew();
            CreateEditForm(true, adding).ShowDialog();
            // The row from AddNew enters Rows only when its edit is ended (EndEdit). A row still
            // pending or cancelled leaves the count at 0, and no requery happens.
            if (((DataTable)adding.DataSource).Rows.Count > 0)
            {
                DataChanged();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            BindingSource bindingSource = treeQueryControl1.BindingSourceDefault;
            if (bindingSource.Current != null)
            {
                CreateEditForm(false, bindingSource).ShowDialog();
                // GetChanges returns null when no row was added, changed or deleted since the last
                // AcceptChanges, so an edit that changed nothing triggers no requery.
                if (((DataTable)bindingSource.DataSource).GetChanges() != null)
                {
                    DataChanged();
                }
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (treeQueryControl1.BindingSourceDefault.Current != null && MessageBox.Show(" 确定要删除当前行数据？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DeleteData(((DataRowView)treeQueryControl1.BindingSourceDefault.Current).Row);
                DataChanged();
            }
        }

        /// <summary>
        /// 按当前的查询条件重新查询列表，并通知前台收银
        /// </summary>
        private void DataChanged()
        {
            treeQueryControl1.Find();
            if (RefreshDataEvent != null)
            {
                RefreshDataEvent(treeQueryControl1.SelectDataName, EventArgs.Empty);
            }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.treeQueryControl1 = new Cyribex.ControlLibrary.TreeQueryControl();
            this.SuspendLayout();
            // 
            // treeQueryControl1
            // 
            this.treeQueryControl1.AllowEdit = true;
            this.treeQueryControl1.AllowQueryDate = false;
            this.treeQueryControl1.AllowTreeList = false;
            this.treeQueryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeQueryControl1.IsDisplayTotal = false;
            this.treeQueryControl1.Location = new System.Drawing.Point(0, 0);
            this.treeQueryControl1.Name = "treeQueryControl1";
            this.treeQueryControl1.SalonName = false;
            this.treeQueryControl1.Size = new System.Drawing.Size(760, 466);
            this.treeQueryControl1.SumColumns = null;
            this.treeQueryControl1.TabIndex = 0;
            // 
            // BaseViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 466);
            this.Controls.Add(this.treeQueryControl1);
            this.Name = "BaseViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
