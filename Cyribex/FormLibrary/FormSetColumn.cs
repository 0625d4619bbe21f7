/*
 * An empty 400 by 300 dialog, centred on its parent, with no controls and no event handlers.
 */
using System;
using System.Windows.Forms;

namespace Cyribex.FormLibrary
{
    /// <summary>
    /// 列编辑器
    /// </summary>
    public class FormSetColumn : Form
    {
        public FormSetColumn()
        {
            InitializeComponent();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormSetColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "FormSetColumn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "列编辑器";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
