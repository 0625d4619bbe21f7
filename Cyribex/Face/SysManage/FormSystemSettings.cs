/*
 * Loads the store name, the run mode, five point switches and the point unit from the program's
 * configuration through ConfigHelper when the form is built, and writes them all back to the file
 * at ConfigHelper.ConfigPath() when Save is clicked. The pointKeys array and the PointBoxes
 * property are matched by index, so the i-th key reads and writes the i-th checkbox. The save
 * handler only writes the file, shows a message and closes.
 */
using System;
using System.Windows.Forms;
using Cyribex.Common;

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// 系统设置：本店名称、运行模式和积分规则，写入程序的配置文件，下次启动时生效
    /// </summary>
    public class FormSystemSettings : Form
    {
        /// <summary>
        /// 积分开关的设置名和复选框
        /// </summary>
        private readonly string[] pointKeys = { "ManagePoint", "TechnicPoint", "ProductPoint", "CardPoint", "StorePoint" };

        public FormSystemSettings()
        {
            InitializeComponent();
            txtLocalHostName.Text = ConfigHelper.GetConfiguration("LocalHostName");
            // Index 1 is 网络模式 and index 0 is 单机模式 in cboMode's items; btnOK_Click maps the index
            // back to "Net" or "Single".
            cboMode.SelectedIndex = ConfigHelper.NetMode() ? 1 : 0;
            CheckBox[] boxes = PointBoxes;
            for (int i = 0; i < pointKeys.Length; i++)
            {
                // Only the exact, case-sensitive text "True" ticks a box, which is what
                // bool.ToString() writes on save.
                boxes[i].Checked = ConfigHelper.GetConfiguration(pointKeys[i]) == "True";
            }
            // int.Parse throws if the stored text is not an integer, and a value outside the
            // control's range of 1 to 10000 makes the NumericUpDown throw.
            numPointValue.Value = int.Parse(ConfigHelper.GetConfiguration("PointValue"));
        }

        /// <summary>
        /// A new array is built on each call in the same order as pointKeys, so adding a switch
        /// means changing both lists together.
        /// </summary>
        private CheckBox[] PointBoxes
        {
            get { return new CheckBox[] { chkManagePoint, chkTechnicPoint, chkProductPoint, chkCardPoint, chkStorePoint }; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string path = ConfigHelper.ConfigPath();
            ConfigHelper.SetConfiguration("LocalHostName", txtLocalHostName.Text.Trim(), path);
            ConfigHelper.SetConfiguration("Mode", cboMode.SelectedIndex == 1 ? "Net" : "Single", path);
            CheckBox[] boxes = PointBoxes;
            for (int i = 0; i < pointKeys.Length; i++)
            {
                ConfigHelper.SetConfiguration(pointKeys[i], boxes[i].Checked.ToString(), path);
            }
            // Format "0" writes the value with no decimals, for example 25 becomes "25", so the
            // constructor's int.Parse can read it back.
            ConfigHelper.SetConfiguration("PointValue", numPointValue.Value.ToString("0"), path);
            MessageBox.Show(" 设置已保存，下次启动时生效！");
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtLocalHostName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkManagePoint = new System.Windows.Forms.CheckBox();
            this.chkTechnicPoint = new System.Windows.Forms.CheckBox();
            this.chkProductPoint = new System.Windows.Forms.CheckBox();
            this.chkCardPoint = new System.Windows.Forms.CheckBox();
            this.chkStorePoint = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numPointValue = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "本店名称";
            // 
            // txtLocalHostName
            // 
            this.txtLocalHostName.Location = new System.Drawing.Point(110, 16);
            this.txtLocalHostName.Name = "txtLocalHostName";
            this.txtLocalHostName.Size = new System.Drawing.Size(200, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Name = "label2";
            this.label2.Text = "运行模式";
            // 
            // cboMode
            // 
            this.cboMode.Location = new System.Drawing.Point(110, 46);
            this.cboMode.Name = "cboMode";
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.Items.AddRange(new object[] { "单机模式", "网络模式" });
            this.cboMode.Size = new System.Drawing.Size(120, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 80);
            this.label3.Name = "label3";
            this.label3.Text = "积分规则";
            // 
            // chkManagePoint
            // 
            this.chkManagePoint.Location = new System.Drawing.Point(110, 76);
            this.chkManagePoint.Name = "chkManagePoint";
            this.chkManagePoint.AutoSize = true;
            this.chkManagePoint.Text = "启用积分";
            // 
            // chkTechnicPoint
            // 
            this.chkTechnicPoint.Location = new System.Drawing.Point(20, 106);
            this.chkTechnicPoint.Name = "chkTechnicPoint";
            this.chkTechnicPoint.AutoSize = true;
            this.chkTechnicPoint.Text = "服务消费积分";
            // 
            // chkProductPoint
            // 
            this.chkProductPoint.Location = new System.Drawing.Point(20, 136);
            this.chkProductPoint.Name = "chkProductPoint";
            this.chkProductPoint.AutoSize = true;
            this.chkProductPoint.Text = "产品消费积分";
            // 
            // chkCardPoint
            // 
            this.chkCardPoint.Location = new System.Drawing.Point(20, 166);
            this.chkCardPoint.Name = "chkCardPoint";
            this.chkCardPoint.AutoSize = true;
            this.chkCardPoint.Text = "售卡积分";
            // 
            // chkStorePoint
            // 
            this.chkStorePoint.Location = new System.Drawing.Point(20, 196);
            this.chkStorePoint.Name = "chkStorePoint";
            this.chkStorePoint.AutoSize = true;
            this.chkStorePoint.Text = "储值积分";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 230);
            this.label4.Name = "label4";
            this.label4.Text = "积分单位";
            // 
            // numPointValue
            // 
            this.numPointValue.Location = new System.Drawing.Point(110, 226);
            this.numPointValue.Name = "numPointValue";
            this.numPointValue.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numPointValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPointValue.Size = new System.Drawing.Size(80, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(80, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = "保存";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(180, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSystemSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 312);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLocalHostName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkManagePoint);
            this.Controls.Add(this.chkTechnicPoint);
            this.Controls.Add(this.chkProductPoint);
            this.Controls.Add(this.chkCardPoint);
            this.Controls.Add(this.chkStorePoint);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numPointValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSystemSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLocalHostName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkManagePoint;
        private System.Windows.Forms.CheckBox chkTechnicPoint;
        private System.Windows.Forms.CheckBox chkProductPoint;
        private System.Windows.Forms.CheckBox chkCardPoint;
        private System.Windows.Forms.CheckBox chkStorePoint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numPointValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
