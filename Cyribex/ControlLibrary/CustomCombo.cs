using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cyribex.BLL;

namespace Cyribex.ControlLibrary
{
    /// <summary>
    /// 可添加项目的下拉框：列表取自下拉列表项表中 ItemType 类别的项目；
    /// 在框中输入新项目后点击【…】，新项目加入该类别并保存
    /// </summary>
    public class CustomCombo : UserControl
    {
        private string itemType = "";
        private ComboBox cboCustom;
        private Button btnAdd;

        public CustomCombo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 下拉框
        /// </summary>
        public ComboBox CboCustom
        {
            get { return cboCustom; }
        }

        /// <summary>
        /// 项目类别，如“职业”、“工作类型”；设置后载入该类别的项目
        /// </summary>
        [DefaultValue("")]
        public string ItemType
        {
            get { return itemType; }
            set
            {
                itemType = value;
                if (!DesignMode && !string.IsNullOrEmpty(value))
                {
                    Cyribex.Model.ComboBoxItems model = new ComboBoxItems().GetModel(value);
                    StrItem = model == null ? "" : model.Items;
                }
            }
        }

        /// <summary>
        /// 全部项目，以逗号分隔
        /// </summary>
        [DefaultValue("")]
        public string StrItem
        {
            get
            {
                string[] items = new string[cboCustom.Items.Count];
                cboCustom.Items.CopyTo(items, 0);
                return string.Join(",", items);
            }
            set
            {
                string text = cboCustom.Text;
                cboCustom.Items.Clear();
                foreach (string item in (value ?? "").Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    cboCustom.Items.Add(item);
                }
                cboCustom.Text = text;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string item = cboCustom.Text.Trim();
            if (item == "" || cboCustom.Items.Contains(item) || itemType == "")
            {
                return;
            }
            cboCustom.Items.Add(item);
            ComboBoxItems bll = new ComboBoxItems();
            Cyribex.Model.ComboBoxItems model = new Cyribex.Model.ComboBoxItems();
            model.Type = itemType;
            model.Items = StrItem;
            if (bll.Exists(itemType))
            {
                bll.Update(model);
            }
            else
            {
                bll.Add(model);
            }
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.cboCustom = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cboCustom
            // 
            this.cboCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboCustom.FormattingEnabled = true;
            this.cboCustom.Location = new System.Drawing.Point(0, 0);
            this.cboCustom.Name = "cboCustom";
            this.cboCustom.Size = new System.Drawing.Size(130, 20);
            this.cboCustom.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdd.Location = new System.Drawing.Point(130, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(26, 22);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "…";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // CustomCombo
            // 
            this.Controls.Add(this.cboCustom);
            this.Controls.Add(this.btnAdd);
            this.Name = "CustomCombo";
            this.Size = new System.Drawing.Size(156, 22);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
