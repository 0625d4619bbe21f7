/*
 * Maintains cards and the service items each card contains. The top panel lists cards from the
 * Card table through the query control's binding source. The bottom grid follows that source
 * through the CardTechnic relation, so it shows only the current card's Card_Technic rows. Cards
 * are added and edited in a FormCard dialog that shares the same binding source, and deleted
 * straight through the business layer. Item editing is a mode: Set locks the card panel and
 * unlocks the item tools, Add and Delete change rows in memory only, and Save or Cancel writes or
 * reverts them before unlocking the card panel again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.BLL;
using Cyribex.ControlLibrary;
using Cyribex.Model;
using Cyribex.Face.SelectForm;

namespace Cyribex.Face.BaseInfo.Card
{
    /// <summary>
    /// Lists cards in the top panel and the service items of the current card in the bottom grid.
    /// </summary>
    public class FormCardView : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Cyribex.ControlLibrary.TreeQueryControl treeQueryControl1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnTechnicSet;
        private System.Windows.Forms.ToolStripButton btnCancelTechnic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnSaveTechnic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btnDelTechnic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnAddTechnic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn TechnicGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn TechnicID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TechnicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TechnicNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn AveragePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        /// <summary>
        /// Holds the Card and Card_Technic tables and the relation between them. Both binding
        /// sources read from it, and item saves write from it.
        /// </summary>
        private System.Data.DataSet ds;
        /// <summary>
        /// Bound to the card binding source through the relation, so its list changes whenever the
        /// current card changes.
        /// </summary>
        private BindingSource bindingSourceCard_Technic;
        /// <summary>
        /// Cached Technic table. It is null until the first item add, and TechnicSelect looks up
        /// picked IDs in it.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a horizontal split with the card query control on top and the item toolbar and
        /// grid below. It wires the grid's CellValidating and the five toolbar Click handlers. Each
        /// grid column's DataPropertyName must match a Card_Technic column, including the computed
        /// Total, or that cell stays empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCardView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnTechnicSet = new System.Windows.Forms.ToolStripButton();
            this.btnCancelTechnic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSaveTechnic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelTechnic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddTechnic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.treeQueryControl1 = new Cyribex.ControlLibrary.TreeQueryControl();
            this.AutoGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TechnicGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TechnicID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TechnicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TechnicNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AveragePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeQueryControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Size = new System.Drawing.Size(760, 466);
            this.splitContainer1.SplitterDistance = 313;
            this.splitContainer1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AutoGuid,
            this.CardGuid,
            this.TechnicGuid,
            this.TechnicID,
            this.TechnicName,
            this.TechnicNum,
            this.AveragePrice,
            this.Total,
            this.Remark});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(0, 35);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 21;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(760, 114);
            this.dataGridView1.TabIndex = 9;
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTechnicSet,
            this.btnCancelTechnic,
            this.toolStripSeparator5,
            this.btnSaveTechnic,
            this.toolStripSeparator7,
            this.btnDelTechnic,
            this.toolStripSeparator4,
            this.btnAddTechnic,
            this.toolStripSeparator6,
            this.toolStripSeparator8});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(760, 35);
            this.toolStrip2.TabIndex = 8;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnTechnicSet
            // 
            this.btnTechnicSet.Image = global::Cyribex.Properties.Resources.LegendHS;
            this.btnTechnicSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTechnicSet.Name = "btnTechnicSet";
            this.btnTechnicSet.Size = new System.Drawing.Size(139, 32);
            this.btnTechnicSet.Text = " 设置卡片包含的项目";
            this.btnTechnicSet.Click += new System.EventHandler(this.btnTechnicSet_Click);
            // 
            // btnCancelTechnic
            // 
            this.btnCancelTechnic.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCancelTechnic.Image = global::Cyribex.Properties.Resources.Cancel;
            this.btnCancelTechnic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancelTechnic.Name = "btnCancelTechnic";
            this.btnCancelTechnic.Size = new System.Drawing.Size(49, 32);
            this.btnCancelTechnic.Text = "撤销";
            this.btnCancelTechnic.Click += new System.EventHandler(this.btnCancelTechnic_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // btnSaveTechnic
            // 
            this.btnSaveTechnic.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSaveTechnic.Image = global::Cyribex.Properties.Resources.saveHS;
            this.btnSaveTechnic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveTechnic.Name = "btnSaveTechnic";
            this.btnSaveTechnic.Size = new System.Drawing.Size(49, 32);
            this.btnSaveTechnic.Text = "保存";
            this.btnSaveTechnic.Click += new System.EventHandler(this.btnSaveTechnic_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 35);
            // 
            // btnDelTechnic
            // 
            this.btnDelTechnic.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnDelTechnic.Image = global::Cyribex.Properties.Resources.Del;
            this.btnDelTechnic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelTechnic.Name = "btnDelTechnic";
            this.btnDelTechnic.Size = new System.Drawing.Size(49, 32);
            this.btnDelTechnic.Text = "删除";
            this.btnDelTechnic.Click += new System.EventHandler(this.btnDelTechnic_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            // 
            // btnAddTechnic
            // 
            this.btnAddTechnic.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAddTechnic.Image = global::Cyribex.Properties.Resources.Add;
            this.btnAddTechnic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTechnic.Name = "btnAddTechnic";
            this.btnAddTechnic.Size = new System.Drawing.Size(49, 32);
            this.btnAddTechnic.Text = "添加";
            this.btnAddTechnic.Click += new System.EventHandler(this.btnAddTechnic_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 35);
            // 
            // treeQueryControl1
            // 
            this.treeQueryControl1.AllowEdit = true;
            this.treeQueryControl1.AllowQueryDate = false;
            this.treeQueryControl1.AllowTreeList = false;
            this.treeQueryControl1.DefaultCondition = ((System.Collections.Generic.List<Cyribex.Common.SqlCondition>)(resources.GetObject("treeQueryControl1.DefaultCondition")));
            this.treeQueryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeQueryControl1.IsDisplayTotal = false;
            this.treeQueryControl1.Location = new System.Drawing.Point(0, 0);
            this.treeQueryControl1.Name = "treeQueryControl1";
            this.treeQueryControl1.SalonName = false;
            this.treeQueryControl1.SelectDataName = "Card";
            this.treeQueryControl1.Size = new System.Drawing.Size(760, 313);
            this.treeQueryControl1.SumColumns = null;
            this.treeQueryControl1.TabIndex = 0;
            this.treeQueryControl1.XmlFileName = "CardList.xml";
            // 
            // AutoGuid
            // 
            this.AutoGuid.DataPropertyName = "AutoGuid";
            this.AutoGuid.HeaderText = "自动编号";
            this.AutoGuid.Name = "AutoGuid";
            this.AutoGuid.ReadOnly = true;
            this.AutoGuid.Visible = false;
            // 
            // CardGuid
            // 
            this.CardGuid.DataPropertyName = "CardGuid";
            this.CardGuid.HeaderText = "卡片识别码";
            this.CardGuid.Name = "CardGuid";
            this.CardGuid.ReadOnly = true;
            this.CardGuid.Visible = false;
            // 
            // TechnicGuid
            // 
            this.TechnicGuid.DataPropertyName = "TechnicGuid";
            this.TechnicGuid.HeaderText = "服务识别码";
            this.TechnicGuid.Name = "TechnicGuid";
            this.TechnicGuid.ReadOnly = true;
            this.TechnicGuid.Visible = false;
            // 
            // TechnicID
            // 
            this.TechnicID.DataPropertyName = "TechnicID";
            this.TechnicID.HeaderText = "项目编号";
            this.TechnicID.Name = "TechnicID";
            this.TechnicID.ReadOnly = true;
            // 
            // TechnicName
            // 
            this.TechnicName.DataPropertyName = "TechnicName";
            this.TechnicName.HeaderText = "项目名称";
            this.TechnicName.Name = "TechnicName";
            this.TechnicName.ReadOnly = true;
            this.TechnicName.Width = 200;
            // 
            // TechnicNum
            // 
            this.TechnicNum.DataPropertyName = "TechnicNum";
            this.TechnicNum.HeaderText = "次数";
            this.TechnicNum.Name = "TechnicNum";
            this.TechnicNum.Width = 80;
            // 
            // AveragePrice
            // 
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.AveragePrice.DefaultCellStyle = dataGridViewCellStyle1;
            this.AveragePrice.DataPropertyName = "AveragePrice";
            this.AveragePrice.HeaderText = "单次价格";
            this.AveragePrice.Name = "AveragePrice";
            // 
            // Total
            // 
            dataGridViewCellStyle2.Format = "C2";
            this.Total.DefaultCellStyle = dataGridViewCellStyle2;
            this.Total.DataPropertyName = "Total";
            this.Total.HeaderText = "金额";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Width = 120;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            // 
            // FormCardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 466);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCardView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "卡片资料";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        public FormCardView()
        {
            InitializeComponent();
            // ds and the binding source must exist before Loading, because BuildRelations fills
            // and binds them.
            ds = new DataSet();
            bindingSourceCard_Technic = new BindingSource();
            Loading();
            // Runs after Loading so the item grid and its buttons start locked even though they
            // are already bound.
            BtnStartState();
        }

        void Loading()
        {
            // Handlers are attached before any data is bound. This runs only once, because a
            // second call would make each click run its handler twice.
            AddEditEvent();
            treeQueryControl1.SetDefaultValue();
            // The empty where string puts no condition on the Card query from this form. Later
            // searches narrow rows through the binding source filter instead of reloading.
            BuildRelations("");
            // Called only after BuildRelations, so the query control's grid is already bound when
            // its query fields are set.
            treeQueryControl1.SetQueryField();
        }

        void AddEditEvent()
        {
            this.treeQueryControl1.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.treeQueryControl1.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.treeQueryControl1.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.treeQueryControl1.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.treeQueryControl1.cboValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboValue_KeyPress);
        }

        void BuildRelations(string where)
        {
            Cyribex.BLL.Query query = new Query();
            DataTable dtCard = query.SelectData("*", "Card", where, "");
            ds.Tables.Add(dtCard);
            // Indexes 0 and 1 assume the DataSet was empty, so this method is run once per form.
            ds.Tables[0].TableName = "Card";

            DataTable dtCardTechnic = query.SelectData("*", "Card_Technic", "", "");
            // Total is computed by the DataTable and is never stored or saved by this form: 3 uses
            // at 50.00 give 150.00. If either input is DBNull, Total is DBNull too.
            dtCardTechnic.Columns.Add("Total", typeof(decimal), "TechnicNum * AveragePrice");
            ds.Tables.Add(dtCardTechnic);
            ds.Tables[1].TableName = "Card_Technic";

            // The relation is created without constraints. Card is loaded with a filter but
            // Card_Technic is loaded whole, so item rows whose CardGuid matches no loaded card
            // must not throw.
            System.Data.DataRelation relation = new DataRelation("CardTechnic", ds.Tables["Card"].Columns["IGuid"], ds.Tables["Card_Technic"].Columns["CardGuid"], false);
            ds.Relations.Add(relation);

            //卡片
            treeQueryControl1.BindingSourceDefault.DataSource = ds;
            treeQueryControl1.BindingSourceDefault.DataMember = "Card";

            //项目
            bindingSourceCard_Technic.DataSource = treeQueryControl1.BindingSourceDefault;
            // The member is the relation name, so this source shows only the items of the current
            // card. It must stay equal to "CardTechnic".
            bindingSourceCard_Technic.DataMember = "CardTechnic";

            // Both grids are driven by one binding source. Moving the current row in the card grid
            // moves bindingSourceCard_Technic to the items of that card.
            treeQueryControl1.grdDefault.DataSource = treeQueryControl1.BindingSourceDefault;
            this.dataGridView1.DataSource = bindingSourceCard_Technic;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Add and edit open the same dialog on the shared binding source and differ only in
            // this flag, which is true here and false in btnEdit_Click.
            FormCard formCard = new FormCard(true, treeQueryControl1.BindingSourceDefault);
            // The new row is made current on the shared binding source before the dialog opens on
            // that source; Mono's AddNew stays on the row that was current.
            object row = treeQueryControl1.BindingSourceDefault.AddNew();
            treeQueryControl1.BindingSourceDefault.Position = treeQueryControl1.BindingSourceDefault.IndexOf(row);
            formCard.ShowDialog();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            FormCard formCard = new FormCard(false, treeQueryControl1.BindingSourceDefault);
            formCard.ShowDialog();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // The row-count check comes first, so Current is not read from an empty list and no
            // prompt appears.
            if (treeQueryControl1.grdDefault.Rows.Count > 0 && MessageBox.Show(" 确定要删除当前行数据？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DataRowView dataRowView = (DataRowView)treeQueryControl1.BindingSourceDefault.Current;
                // IGuid is the key used for both database deletes. It is the same column the
                // relation joins on.
                string iguid = dataRowView.Row["IGuid"].ToString();
                string id = dataRowView.Row["ID"].ToString();

                //删除基本数据
                Cyribex.BLL.Card bll_Card = new Cyribex.BLL.Card();
                Cyribex.BLL.Card_Technic bll_Card_Technic = new Cyribex.BLL.Card_Technic();
                // Both deletes are keyed by the card's IGuid, which removes the card and its
                // items.
                bll_Card.Delete(iguid);
                bll_Card_Technic.Delete(iguid);
                //界面上删除
                treeQueryControl1.BindingSourceDefault.RemoveCurrent();
                treeQueryControl1.BindingSourceDefault.EndEdit();
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            object focusingValue = null;
            // The field combo's selected value names a column of the card grid, so it must match a
            // grid column name.
            DataGridViewColumn dgvc = treeQueryControl1.grdDefault.Columns[treeQueryControl1.cboField.ComboBox.SelectedValue.ToString()];
            Type dataType = dgvc.ValueType;
            try
            {
                // Any exception from GetQueryValue counts as a badly formatted value. The search
                // stops and the current filter stays unchanged.
                focusingValue = treeQueryControl1.GetQueryValue();
            }
            catch
            {
                MessageBox.Show(" 您所输入的查询字段格式不对！");
                return;
            }
            SqlCondList sqllist = new SqlCondList();
            // With no value, no condition is added and the filter comes from an empty list.
            if (focusingValue != null)
            {
                sqllist.Add(new SqlCondition(treeQueryControl1.GetCompare(), treeQueryControl1.cboField.ComboBox.SelectedValue.ToString(), focusingValue, "AND"));
            }
            string filter = sqllist.BuildCondition();
            // The filter applies to rows already loaded in the Card table. No new database query
            // is made.
            treeQueryControl1.BindingSourceDefault.Filter = filter;
        }

        /// <summary>
        /// 基本卡片信息的按钮开始控制状态
        /// </summary>
        void BtnStartState()
        {
            // The item grid and its buttons stay locked until staff choose to set a card's items.
            this.btnSaveTechnic.Enabled = false;
            // The same five controls are switched on by btnWorkState, and the two methods must be
            // kept in step.
            this.btnCancelTechnic.Enabled = false;
            this.btnDelTechnic.Enabled = false;
            this.btnAddTechnic.Enabled = false;
            this.dataGridView1.Enabled = false;
        }
        /// <summary>
        /// 基本卡片信息的按钮进入激活状态
        /// </summary>
        void btnWorkState()
        {
            // Entered only from btnTechnicSet_Click once at least one card exists. It is left
            // through Save or Cancel, which both call BtnStartState.
            this.btnSaveTechnic.Enabled = true;
            this.btnCancelTechnic.Enabled = true;
            this.btnDelTechnic.Enabled = true;
            this.btnAddTechnic.Enabled = true;
            this.dataGridView1.Enabled = true;
        }

        private void btnTechnicSet_Click(object sender, EventArgs e)
        {
            // Item editing needs at least one card to attach items to.
            if (treeQueryControl1.BindingSourceDefault.Count > 0)
            {
                // Locking the card panel keeps the current card fixed, so new items always get
                // this card's IGuid.
                splitContainer1.Panel1.Enabled = false;
                this.btnTechnicSet.Enabled = false;
                // The item grid is bound again now that a card exists: bound while the card list
                // was empty, Mono gave it the columns of the wrong list.
                this.dataGridView1.DataSource = null;
                this.dataGridView1.DataSource = bindingSourceCard_Technic;

                // With no cards, nothing changes and the item tools stay locked.
                btnWorkState();
            }
        }

        private void btnAddTechnic_Click(object sender, EventArgs e)
        {
            Query query = new Query();
            // The service list is read once and reused for the life of the form. Services added
            // elsewhere later are not offered.
            if (dt == null)
                dt = query.SelectData("*", "Technic", "", "");

            //项目选择
            FormTechnicSelect formTechnicSelect = new FormTechnicSelect(dt);
            formTechnicSelect.TechnicSelectEvent += new FormTechnicSelect.TechnicSelectDelegate(TechnicSelect);
            // ShowDialog blocks until the picker closes. Each TechnicSelectEvent it raises adds
            // one item row for the current card through TechnicSelect.
            formTechnicSelect.ShowDialog();
            // The picker and its handler are released after it closes, and a new picker is created
            // on the next click.
            formTechnicSelect.Dispose();
        }

        private void btnDelTechnic_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                if (MessageBox.Show("确定要删除当前行数据？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Only the in-memory row changes. An unsaved new row disappears at once, while
                    // a saved row is marked Deleted until Save sends it through UpdateTable or
                    // Cancel restores it.
                    bindingSourceCard_Technic.RemoveCurrent();
                }
            }
        }

        private void btnSaveTechnic_Click(object sender, EventArgs e)
        {
            // The grid commits the cell first, then the binding source commits the row. Only then
            // are both edits in the table that is saved.
            this.dataGridView1.EndEdit();//个人不建议用它提交数据，因为表格中有计算列。
            this.bindingSourceCard_Technic.EndEdit();

            Cyribex.BLL.Card_Technic bll_Card_Technic = new Cyribex.BLL.Card_Technic();
            // Sends every pending change in the whole Card_Technic table, not just the current
            // card's rows. Locking the card panel during editing keeps those changes to one card.
            bll_Card_Technic.UpdateTable(ds.Tables["Card_Technic"]);
            // Rows are marked unchanged only after UpdateTable returns. If it throws, the pending
            // changes stay in the table.
            ds.Tables["Card_Technic"].AcceptChanges();

            splitContainer1.Panel1.Enabled = true;
            this.btnTechnicSet.Enabled = true;
            // Puts the form back in its start state: cards can be browsed again and the item tools
            // are locked.
            BtnStartState();
        }

        private void btnCancelTechnic_Click(object sender, EventArgs e)
        {
            // Discards a row still under edit before RejectChanges rolls back committed but
            // unsaved rows.
            bindingSourceCard_Technic.CancelEdit();
            // This reverts every Card_Technic row changed since the last AcceptChanges. Items
            // already saved stay as they are.
            ds.Tables["Card_Technic"].RejectChanges();

            splitContainer1.Panel1.Enabled = true;
            this.btnTechnicSet.Enabled = true;
            BtnStartState();
        }

        void TechnicSelect(string param)
        {
            // The current card is the one locked in place by btnTechnicSet_Click, so it cannot
            // change while the picker is open.
            DataRowView dv = (DataRowView)treeQueryControl1.BindingSourceDefault.Current;

            // Quotes are doubled so an ID containing an apostrophe still parses. rows[0] expects
            // the picked ID to exist in dt.
            DataRow[] rows = dt.Select("ID = '" + (param ?? "").Replace("'", "''") + "'");//查询项目
            DataRow row = rows[0];
            //新增的细表数据
            DataRowView dvS = (DataRowView)bindingSourceCard_Technic.AddNew();
            // Each item row gets a fresh GUID string, so picking the same service twice gives two
            // separate rows.
            dvS.Row["AutoGuid"] = System.Guid.NewGuid().ToString();
            // The card's IGuid goes into CardGuid, the child column of the CardTechnic relation,
            // which keeps the row visible in this card's item list.
            dvS.Row["CardGuid"] = dv.Row["IGuid"];
            dvS.Row["TechnicGuid"] = row["IGuid"];
            dvS.Row["TechnicID"] = row["ID"];
            dvS.Row["TechnicName"] = row["Name"];
            // A new item starts at one use, so its Total equals the service price.
            dvS.Row["TechnicNum"] = 1;
            // The service price is copied into the row. Later price changes in Technic do not
            // reach items already added.
            dvS.Row["AveragePrice"] = row["Price"];
            // Committing the row shows it in the grid straight away and lets Total compute.
            dvS.EndEdit();
            // Mono's grid shows an extra blank row for the added item until the list is reset;
            // a current cell left on that row breaks the grid when the card list resets later.
            bindingSourceCard_Technic.ResetBindings(false);
        }


        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Leaving a cell commits the pending row on the binding source, so Total follows the
            // edits.
            this.bindingSourceCard_Technic.EndEdit();
        }

        private void cboValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the value box runs the same search as the Find button.
            if (e.KeyChar == '\r')
            {
                // Passes the key event arguments as plain EventArgs. btnFind_Click does not use
                // sender or e.
                this.btnFind_Click(sender, e);
            }
        }
    }
}
