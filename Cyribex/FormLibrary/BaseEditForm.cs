/*
 * Base for dialogs that edit one row of a list form's BindingSource. The toolbar's Save button
 * runs textboxValidator1.ValidationSummary() and calls the virtual Save() only when that returns
 * true, and Save does not close the form by itself. The Cancel button calls the virtual Cancel()
 * and then closes the form. Both hooks are empty here, so a derived form supplies what they do,
 * using the isAdd flag and bindingSourceDefault given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cyribex.FormLibrary
{
    /// <summary>
    /// 编辑窗体的基类：顶部工具栏的“保存”先验证文本框再调用 Save()，“取消”调用 Cancel() 后关闭窗体
    /// </summary>
    public class BaseEditForm : Form
    {
        /// <summary>
        /// 是否新增
        /// </summary>
        protected bool isAdd;
        protected BindingSource bindingSourceDefault;
        protected Cyribex.ComponentLibrary.TextboxValidator textboxValidator1;
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton btnSave;
        private ToolStripButton btnCancel;

        public BaseEditForm()
        {
            InitializeComponent();
        }

        /// <param name="isAdd">是否新增</param>
        /// <param name="bindingSource">列表窗体的数据源，编辑的是它的当前行</param>
        public BaseEditForm(bool isAdd, BindingSource bindingSource)
        {
            InitializeComponent();
            this.isAdd = isAdd;
            // This assignment must follow InitializeComponent. That method also creates a
            // BindingSource in bindingSourceDefault, and running it afterwards would replace the
            // caller's source.
            this.bindingSourceDefault = bindingSource;
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected virtual void Save()
        {
        }

        /// <summary>
        /// 取消
        /// </summary>
        protected virtual void Cancel()
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (textboxValidator1.ValidationSummary())
            {
                Save();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSourceDefault = new System.Windows.Forms.BindingSource(this.components);
            this.textboxValidator1 = new Cyribex.ComponentLibrary.TextboxValidator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(452, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Cyribex.Properties.Resources.saveHS;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(52, 22);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::Cyribex.Properties.Resources.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 22);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BaseEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 343);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
