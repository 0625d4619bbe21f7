/*
 * Provides a query panel. The toolbar builds SQL conditions from a chosen field, a compare
 * operator, a typed value and a date range. A Query call fills a BindingSource bound to a totals
 * grid, and the tree on the left lists the distinct values of the GroupName column, so picking one
 * filters the grid locally. A host sets the properties, may call SetSalonList or AddCondition,
 * then calls a Loading overload, which styles the toolbar, formats the grid from the XML file,
 * binds data, builds the tree and fills the field list. Later searches go through Find. The grid,
 * tree filter, count label and group list all share the one BindingSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;

using Cyribex.Common;
using Cyribex.BLL;
using Cyribex.ComponentLibrary;
using Cyribex.Utility;

namespace Cyribex.ControlLibrary
{
    public class TreeQueryControl : UserControl
    {
        #region 变量定义

        /// <summary>
        /// Extra conditions appended after the date and salon conditions on every SelectData and
        /// Find; AddCondition appends here and nothing in this class removes them.
        /// </summary>
        private List<SqlCondition> defaultCondition = new List<SqlCondition>();

        private  BindingSource bindingSourceDefault;
        /// <summary>
        /// Handed to grdDefault.SumColumns by SetDefaultStyle; its format is whatever
        /// DataGridViewTotal expects.
        /// </summary>
        private string sumColumns;
        private bool allowEdit;

        /// <summary>
        /// Index into cboDate's eight items, selected by SetDefaultStyle to pick the initial date
        /// range.
        /// </summary>
        private int dateIndex;
        /// <summary>
        /// Index into cboField's list, which SetQueryField binds to the grid columns, so it must be
        /// below the column count.
        /// </summary>
        private int queryFieldIndex;
        /// <summary>
        /// When true, SelectData and Find add the condition from SelectSalonName if it returns one.
        /// </summary>
        private bool salonName;

        /// <summary>
        /// Table name passed to Query.SelectData together with the column list.
        /// </summary>
        private string selectDataName = "";
        private string orderName = "";
        private string xmlFileName = "";
        private string groupName = "";
        private bool allowQueryDate = true;
        private bool allowTreeList = true;
        private bool isDisplayTotal = true;
        /// <summary>
        /// Column compared with the Between range whenever a date range other than 全部 is chosen.
        /// </summary>
        private string dateFieldName = "BusinessDate";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cboDate;
        private System.Windows.Forms.ToolStripLabel lblDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DateTimePicker cboEndDate;
        protected System.Windows.Forms.DateTimePicker cboStartDate;
        protected System.Windows.Forms.SplitContainer splitContainer2;
        protected System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel lblCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton btnDel;
        public System.Windows.Forms.ToolStripButton btnEdit;
        public System.Windows.Forms.ToolStripButton btnAdd;
        public Cyribex.ComponentLibrary.DataGridViewTotal grdDefault;
        public System.Windows.Forms.ToolStrip toolStripMain;
        public System.Windows.Forms.TreeView treeView1;
        public System.Windows.Forms.ToolStripButton btnFind;
        public System.Windows.Forms.ToolStripComboBox cboField;
        protected System.Windows.Forms.ToolStripComboBox cboCompareType;
        public System.Windows.Forms.ToolStripComboBox cboValue;
        #endregion 变量定义

        #region 属性定义

        [Browsable(true), Category("自定义"), Description("默认数据源"), DefaultValue(null)]
        public BindingSource BindingSourceDefault
        {
            set { bindingSourceDefault = value; }
            get { return bindingSourceDefault; }
        }
        /// <summary>
        /// 表名称
        /// </summary>
        [Browsable(true), Category("自定义"), Description("选择数据表的名称"), DefaultValue("")]
        public string SelectDataName
        {
            set { selectDataName = value; }
            get { return selectDataName; }
        }
        /// <summary>
        /// 排序名称
        /// </summary>
        [Browsable(true), Category("自定义"), Description("数据排序字段的名称"), DefaultValue("")]
        public string OrderName
        {
            set { orderName = value; }
            get { return orderName; }
        }
        /// <summary>
        /// 配置文件名
        /// </summary>
        [Browsable(true), Category("自定义"), Description("配置文件的名称"), DefaultValue("")]
        public string XmlFileName
        {
            set { xmlFileName = value; }
            get { return xmlFileName; }
        }
        /// <summary>
        /// 分组名称
        /// </summary>
        [Browsable(true), Category("自定义"), Description("分组名称"), DefaultValue("")]
        public string GroupName
        {
            set { groupName = value; }
            get { return groupName; }
        }
        /// <summary>
        /// 合计列
        /// </summary>
        [Browsable(true), Category("自定义"), Description("合计列"), DefaultValue("")]
        public string SumColumns
        {
            set { sumColumns = value; }
            get { return sumColumns; }
        }
        /// <summary>
        /// 日期查询
        /// </summary>
        [Browsable(true), Category("自定义"), Description("是否允许使用查询日期"), DefaultValue(true)]
        public bool AllowQueryDate
        {
            get { return allowQueryDate; }
            set { allowQueryDate = value; }
        }
        /// <summary>
        /// 允许TreeList树
        /// </summary>
        [Browsable(true), Category("自定义"), Description("是否允许TreeList树"), DefaultValue(true)]
        public bool AllowTreeList
        {
            get { return allowTreeList; }
            set { allowTreeList = value; }
        }
        /// <summary>
        /// 允许编辑表
        /// </summary>
        [Browsable(true), Category("自定义"), Description("是否允许编辑列表"), DefaultValue(false)]
        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; }
        }
        /// <summary>
        /// 合计行
        /// </summary>
        [Browsable(true), Category("自定义"), Description("是否显示合计"), DefaultValue(true)]
        public bool IsDisplayTotal
        {
            set { isDisplayTotal = value; }
            get { return isDisplayTotal; }
        }
        /// <summary>
        /// 日期索引
        /// </summary>
        [Browsable(true), Category("自定义"), Description("日期查询索引"), DefaultValue(0)]
        public int DateIndex
        {
            get { return dateIndex; }
            set { dateIndex = value; }
        }
        /// <summary>
        /// 查询字段索引
        /// </summary>
        [Browsable(true), Category("自定义"), Description("查询字段索引"), DefaultValue(0)]
        public int QueryFieldIndex
        {
            get { return queryFieldIndex; }
            set { queryFieldIndex = value; }
        }
        /// <summary>
        /// 查询日期字段名称
        /// </summary>
        [Browsable(true), Category("自定义"), Description("日期字段名称"), DefaultValue("BusinessDate")]
        public string DateFieldName
        {
            get { return dateFieldName; }
            set { dateFieldName = value; }
        }
        [Browsable(true), Category("自定义"), Description("是否包含SalonName字段"), DefaultValue(false)]
        public bool SalonName
        {
            get { return salonName; }
            set { salonName = value; }
        }
        #endregion 属性定义

        public TreeQueryControl()
        {
            InitializeComponent();
            // Every later method reads this field, so a host that swaps it through
            // BindingSourceDefault must do so before loading.
            bindingSourceDefault = new BindingSource();
        }
        #region 属性设置
        public List<SqlCondition> DefaultCondition
        {
            get { return defaultCondition; }
            set { defaultCondition = value; }
        }

        #endregion 属性设置

        #region 事件

        private void cboDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The date pickers sit in splitContainer1.Panel1, so it is shown only for 自定义, the one
            // choice whose range GetStartDate and GetEndDate read from the pickers; any other
            // choice collapses it.
            if (cboDate.SelectedItem.ToString() == "自定义")
            {
                this.splitContainer1.Panel1Collapsed = false;
            }
            else
            { this.splitContainer1.Panel1Collapsed = true; }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root node shows every row by clearing the filter; a child filters on GroupName
            // equal to its text, with single quotes doubled so a value a'b becomes 'a''b' inside
            // the filter expression.
            if (e.Node.Text == "全部资料")
            {
                bindingSourceDefault.Filter = "" ;
            }
            else
            {
                bindingSourceDefault.Filter = GroupName + " ='" + e.Node.Text.Replace("'", "''") + "'";
            }
            // Mono raises no RowsAdded for rows a rebinding brings, so the totals are counted here.
            grdDefault.CalcSum();
        }

        private void cboValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the value box runs the same search as the Find button.
            if (e.KeyChar == '\r')
            {
                btnFind_Click(sender, e);
            }
        }
        private void grdDefault_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Shows bindingSourceDefault.Count, which counts only rows passing the current filter;
            // Find also calls this directly with a null event argument, which is never read.
            lblCount.Text = "当前共【" + bindingSourceDefault.Count.ToString() + "】条记录";
        }
        #endregion 事件

        #region 方法

        /// <summary>
        /// 初始化并将数据源绑定到Dataview
        /// </summary>
        public void Loading()
        {
            //查询
            btnFind.Click += new EventHandler(btnFind_Click);
            // Order matters: the grid must be formatted before SelectData, because
            // SelectDataPropertyName builds the field list from its columns, and data must be
            // bound before LoadTreeList groups it.
            cboValue.KeyPress += new KeyPressEventHandler(cboValue_KeyPress);
            //设置样式
            SetDefaultStyle();
            //格式dataGridView
            DgvUtility.FormatDataGridView(XmlFileName, false, grdDefault);
            //绑定数据
            SelectData();
            //加载TreeList
            LoadTreeList();
            //设置查询字段
            SetQueryField();
        }
        /// <summary>
        /// 加载带数据源的页面
        /// </summary>
        /// <param name="dt"></param>
        public void Loading(DataTable dt)
        {
            //查询
            btnFind.Click += new EventHandler(btnFind_Click);
            // Same steps as Loading() but binds the given table instead of querying, so no date,
            // salon or default condition applies to this first load; a later Find still queries
            // SelectDataName.
            cboValue.KeyPress += new KeyPressEventHandler(cboValue_KeyPress);
            //设置样式
            SetDefaultStyle();
            //格式dataGridView
            DgvUtility.FormatDataGridView(XmlFileName, false, grdDefault);
            //绑定数据
            bindingSourceDefault.DataSource = dt;
            grdDefault.DataSource = bindingSourceDefault;
            //加载TreeList
            LoadTreeList();
            //设置查询字段
            SetQueryField();
        }
        /// <summary>
        /// 从默认的数据源查询数据
        /// </summary>
        public void SelectData()
        {
            SqlCondList sqlCondList = new SqlCondList();
            // 全部 or a disabled date query adds no range; otherwise the strings from GetStartDate
            // and GetEndDate are parsed back to DateTime and compared with DateFieldName.
            if (cboDate.Text != "全部" && AllowQueryDate)
            {
                sqlCondList.Add(new SqlCondition(SqlCompareOper.Between, DateFieldName, new DateTime[2] { DateTime.Parse(this.GetStartDate()), DateTime.Parse(this.GetEndDate()) }, "AND"));
            }
            // Added only when the SalonName flag is set and SelectSalonName returns a condition,
            // that is, in Net mode for a user without the Manage flag.
            if (SalonName && SelectSalonName() != null)
            {
                sqlCondList.Add(SelectSalonName());
            }
            if (DefaultCondition.Count > 0)
            {
                foreach (SqlCondition item in defaultCondition)
                {
                    sqlCondList.Add(item);
                }
            }
            string where=sqlCondList.BuildCondition();
            BindingData(where);
        }
        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        /// <param name="where">条件</param>
        public void BindingData(string where)
        {
            Query query = new Query();
            // The field list comes from the formatted grid, so the query fetches the fields its
            // columns bind to, sorted by OrderName.
            bindingSourceDefault.DataSource = query.SelectData(SelectDataPropertyName(), selectDataName, where, OrderName);
            grdDefault.DataSource = bindingSourceDefault;
            // Mono raises no RowsAdded for rows a rebinding brings, so the totals are counted here.
            grdDefault.CalcSum();
            
        }
        /// <summary>
        /// 查询沙龙名称
        /// </summary>
        /// <returns></returns>
        public SqlCondition SelectSalonName()
        {
            SqlCondition sqlCond = null;
            // Mode and LocalHostName are read from the application configuration on each call.
            string strMode = ConfigHelper.GetConfiguration("Mode");
            string pcName = ConfigHelper.GetConfiguration("LocalHostName");
            //1.服务端，用户权限是管理者，查询全部的资料
            bool isManager = UserManage.CurrentUser.Manage;
            // In Net mode a non-manager is limited to rows whose SalonName equals the configured
            // LocalHostName; managers, and any other mode, get null and so no limit.
            if(strMode == "Net" && !isManager)
            {
                sqlCond = new SqlCondition(SqlCompareOper.Equal, "SalonName", pcName, "AND");
            }
            return sqlCond;
        }
        /// <summary>
        /// 增加查询条件
        /// </summary>
        /// <param name="cond"></param>
        public void AddCondition(SqlCondition cond)
        {
            // Appended conditions stay in force for every later SelectData and Find.
            defaultCondition.Add(cond);
        }
        /// <summary>
        /// 查询值
        /// </summary>
        /// <returns></returns>
        public Object GetQueryValue()
        {
            Object queryValue = null;
            Type t;
            // cboField's selected value is a column's DataPropertyName, as bound by SetQueryField,
            // used here as the key into grdDefault.Columns.
            t = this.grdDefault.Columns[this.cboField.ComboBox.SelectedValue.ToString()].ValueType;
            if (t == null)
            {
                // Mono leaves a bound column's ValueType empty, so the type of its field is read
                // from the bound list.
                t = bindingSourceDefault.GetItemProperties(null).Find(this.cboField.ComboBox.SelectedValue.ToString(), true).PropertyType;
            }
            //如果输入框内有内容，把录入的值转换成相应的数据类型
            if (cboValue.Text != "")
            {
                // The text is parsed into the column's type under the current culture; a bad value
                // throws, which Find catches to show a message. A type not listed here, such as
                // Byte, leaves queryValue null, the same as an empty box, so no field condition is
                // added.
                if (t != typeof(String))
                {
                    if (t == typeof(System.Int16))
                        queryValue = Int16.Parse(cboValue.Text);
                    else if (t == typeof(System.Int32))
                        queryValue = Int32.Parse(cboValue.Text);
                    else if (t == typeof(System.Int64))
                        queryValue = Int64.Parse(cboValue.Text);
                    else if (t == typeof(System.Decimal))
                        queryValue = Decimal.Parse(cboValue.Text);
                    else if (t == typeof(System.Single))
                        queryValue = float.Parse(cboValue.Text);
                    else if (t == typeof(System.Double))
                        queryValue = Double.Parse(cboValue.Text);
                    else if (t == typeof(System.DateTime))
                        queryValue = DateTime.Parse(cboValue.Text);
                    else if (t == typeof(System.Boolean))
                        queryValue = Boolean.Parse(cboValue.Text);
                }
                else
                {
                    queryValue = cboValue.Text;
                }
            }
            return queryValue;
        }
        /// <summary>
        /// 查询数据属性名
        /// </summary>
        /// <returns></returns>
        public string SelectDataPropertyName()
        {
            // Builds the comma-separated field list for Query.SelectData: columns bound to Id and
            // Name give "Id,Name," and the trailing comma is then removed to leave "Id,Name".
            StringBuilder stb = new StringBuilder();
            //读出DataGridView列将列名称拼到字符串上
            foreach (DataGridViewColumn dgvField in grdDefault.Columns)
            {
                stb.Append(dgvField.DataPropertyName + ",");
            }
            // The grid needs at least one column: with none the text is empty, LastIndexOf returns
            // -1 and Remove throws ArgumentOutOfRangeException.
            int index = stb.ToString().LastIndexOf(",");
            stb.Remove(index, 1);
            return stb.ToString();
        }
        /// <summary>
        /// 用户获取和设置默认值
        /// </summary>
        public void SetDefaultValue()
        {
            // Reapplies the toolbar style and grid format without querying data or rebuilding the
            // tree.
            SetDefaultStyle();
            //格式dataGridView
            Utility.DgvUtility.FormatDataGridView(xmlFileName, false, grdDefault);
        }
        /// <summary>
        /// 设置默认样式
        /// </summary>
        public  void SetDefaultStyle()
        {
            //工具栏
            if (!AllowEdit)
            {
                // The edit buttons and their separators are hidden together so no stray separators
                // remain; this method only hides them and never shows them again.
                this.btnAdd.Visible = false;
                this.toolStripSeparator4.Visible = false;
                this.btnEdit.Visible = false;
                this.toolStripSeparator5.Visible = false;
                this.btnDel.Visible = false;
                this.toolStripSeparator1.Visible = false;
            }
            if (!AllowQueryDate)
            {
                this.lblDate.Visible = false;
                this.cboDate.Visible = false;
            }
            if (!AllowTreeList)
            {
                this.treeView1.Visible = false;
                // Collapsing Panel1 gives the grid the full width of splitContainer2.
                this.splitContainer2.Panel1Collapsed = true;
            }
            if (!IsDisplayTotal)
            {
                this.grdDefault.foot.Visible = false;
            }
            //设置默认值
            this.cboDate.SelectedIndex = dateIndex;
            // Setting cboDate.SelectedIndex just above raises SelectedIndexChanged, which shows or
            // collapses the custom date panel for the initial range; AddCompareType then appends
            // the seven operators and selects =.
            this.AddCompareType();
            this.grdDefault.SumColumns = sumColumns;
        }
        /// <summary>
        /// 加载树形结构
        /// </summary>
        public void LoadTreeList()
        {
            if (AllowTreeList)
            {
                // Old nodes are cleared so a reload does not duplicate the tree.
                if (treeView1.Nodes.Count > 0)
                {
                    treeView1.Nodes.Clear();
                }
                // treeView1_AfterSelect and RefreshTreeNode match this exact root text to mean no
                // group filter.
                TreeNode tvn = new TreeNode();
                tvn.ImageIndex = 0;
                tvn.SelectedImageIndex = 1;
                tvn.Text = "全部资料";
                treeView1.Nodes.Add(tvn);
                // Children are added only when the source has rows; Count respects the current
                // filter, which RefreshTreeNode clears first so groups come from all rows. The
                // source must hold a DataTable here for NodeGroup to read.
                if (bindingSourceDefault != null && bindingSourceDefault.Count > 0)
                {
                    ArrayList arr = NodeGroup(bindingSourceDefault.DataSource as DataTable, GroupName);
                    for (int i = 0; i < arr.Count; i++)
                    {
                        tvn.Nodes.Add(arr[i].ToString());
                    }
                    tvn.Expand();
                }
            }
        }
        /// <summary>
        /// 设置查询字段
        /// </summary>
        public void SetQueryField()
        {
            // Each column's HeaderText is displayed and its DataPropertyName becomes the value
            // that GetQueryValue and Find use as the field name, so the grid must already be
            // formatted.
            this.cboField.ComboBox.DataSource = grdDefault.Columns;
            this.cboField.ComboBox.DisplayMember = "HeaderText";
            this.cboField.ComboBox.ValueMember = "DataPropertyName";
            this.cboField.SelectedIndex = queryFieldIndex;
        }

        /// <summary>
        /// The texts added here must match the cases in GetCompare, which maps them to
        /// SqlCompareOper.
        /// </summary>
        private void AddCompareType()
        {
            // 增加查询方式到Combox中
            cboCompareType.Items.Add("=");
            cboCompareType.Items.Add("模糊");
            cboCompareType.Items.Add("左匹配");
            cboCompareType.Items.Add(">");
            cboCompareType.Items.Add(">=");
            cboCompareType.Items.Add("<");
            cboCompareType.Items.Add("<=");
            cboCompareType.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取开始日期
        /// </summary>
        /// <returns></returns>
        private string GetStartDate()
        {
            // Returns the start of the range chosen in cboDate as a date string that SelectData
            // and Find parse back; for 全部 no case matches and the empty string comes back, but
            // both callers skip that choice.
            string queryStartDate = string.Empty;
            string queryDate = cboDate.SelectedItem.ToString();

            switch (queryDate)
            {
                case "今天":
                    queryStartDate = DateTime.Now.Date.ToShortDateString();
                    break;
                case "昨天":
                    queryStartDate = DateTime.Now.AddDays(-1).ToShortDateString();
                    break;
                case "本周":
                    // GetDayOfWeek gives 1 for Monday through 7 for Sunday, so on a Wednesday (3)
                    // this adds -2 days to reach Monday.
                    queryStartDate = DateTime.Now.AddDays(Convert.ToDouble(1 - GetDayOfWeek())).ToShortDateString();
                    break;
                case "本月":
                    // The month and quarter starts are formatted as yyyy-MM-01, an ISO-style date
                    // that DateTime.Parse reads.
                    queryStartDate = DateTime.Now.ToString("yyyy-MM-01");
                    break;
                case "本季度":
                    // (Month - 1) % 3 is how far the month lies into its quarter: in May it is 4 %
                    // 3 = 1, so one month back is April, and the format makes it April 1.
                    queryStartDate = DateTime.Now.AddMonths(-((DateTime.Now.Month - 1) % 3)).ToString("yyyy-MM-01");
                    break;
                case "本年":
                    queryStartDate = DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).ToShortDateString();
                    break;
                case "自定义":
                    // Only the date part of the picker is used, so any time of day it holds is
                    // dropped.
                    queryStartDate = cboStartDate.Value.Date.ToShortDateString();
                    break;
            }
            return queryStartDate;
        }
        /// <summary>
        /// 获取结束日期
        /// </summary>
        /// <returns></returns>
        private string GetEndDate()
        {
            // Mirrors GetStartDate for the end of the range; each result is a date with no time of
            // day.
            string queryEndDate = string.Empty;
            string queryDate = cboDate.SelectedItem.ToString();
            switch (queryDate)
            {
                case "今天":
                    queryEndDate = DateTime.Now.Date.ToShortDateString();
                    break;
                case "昨天":
                    queryEndDate = DateTime.Now.AddDays(-1).ToShortDateString();
                    break;
                case "本周":
                    // On a Wednesday (3) this adds 4 days to reach Sunday.
                    queryEndDate = DateTime.Now.AddDays(Convert.ToDouble(7 - GetDayOfWeek())).ToShortDateString();
                    break;
                case "本月":
                    // The first of this month plus one month minus one day is the last day: May 1
                    // to June 1 to May 31.
                    queryEndDate = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01")).AddMonths(1).AddDays(-1).ToShortDateString();
                    break;
                case "本季度":
                    // Steps to the first month of the next quarter and back one day: in May, 3 - 1
                    // = 2 months ahead is July, and July 1 minus a day is June 30; in December, 3
                    // - 2 = 1 gives January of the next year, so the end is December 31.
                    queryEndDate = DateTime.Parse(DateTime.Now.AddMonths(3 - (DateTime.Now.Month - 1) % 3).ToString("yyyy-MM-01")).AddDays(-1).ToShortDateString();
                    break;
                case "本年":
                    // January 1 of next year minus one day is December 31 of this year.
                    queryEndDate = DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).AddYears(1).AddDays(-1).ToShortDateString();
                    break;
                case "自定义":
                    queryEndDate = cboEndDate.Value.Date.ToShortDateString();
                    break;
            }
            return queryEndDate;
        }
        /// <summary>
        /// 获取今天是本周第几天（周一为1，周日为7）
        /// </summary>
        /// <returns></returns>
        private int GetDayOfWeek()
        {
            // DayOfWeek numbers Sunday as 0 and Monday to Saturday as 1 to 6; turning 0 into 7
            // makes the week run Monday to Sunday.
            int day = Convert.ToInt16(DateTime.Now.DayOfWeek);
            return day == 0 ? 7 : day;
        }
        /// <summary>
        /// Maps the operator shown in cboCompareType to SqlCompareOper for Find's field condition;
        /// unknown or empty text falls back to Equal.
        /// </summary>
        public SqlCompareOper GetCompare()
        {
            switch (cboCompareType.Text)
            {
                case "=":
                    return SqlCompareOper.Equal;
                case "模糊":
                    return SqlCompareOper.LIKE;
                case "左匹配":
                    return SqlCompareOper.LeftLike;
                case ">":
                    return SqlCompareOper.Greater;
                case ">=":
                    return SqlCompareOper.GreaterAndEqual;
                case "<":
                    return SqlCompareOper.Less;
                case "<=":
                    return SqlCompareOper.LessAndEqual;
                default:
                    return SqlCompareOper.Equal;
            }
        }
        /// <summary>
        ///返回一个List型的字符串数组
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="GroupField"></param>
        /// <returns></returns>
        private ArrayList NodeGroup(DataTable dt, string GroupField)
        {
            // Collects the distinct values of the GroupName column as strings in order of first
            // appearance: rows A, B, A, C give A, B, C. A DBNull value becomes an empty string,
            // giving one empty-named node. Each row scans the list built so far, so time grows
            // with rows times groups.
            ArrayList arr = new ArrayList();
            bool found = false;//设置内部标志
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                found = false; //每次循环都把标志还原成默认值
                string note = dt.Rows[i][GroupName].ToString();
                for (int j = 0; j < arr.Count; j++)
                {
                    if (arr[j].ToString() == note)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    arr.Add(note);
                }
            }
            return arr;
        }

        /// <summary>
        /// Rebuilds the tree after a new query while keeping the chosen group: the selected text is
        /// saved, the tree reloaded, and the child with the same text selected again, which raises
        /// AfterSelect and reapplies that group's filter. If the group is gone, or the root was
        /// chosen, no node is selected and the cleared filter shows all new rows.
        /// </summary>
        private void RefreshTreeNode()
        {
            if (allowTreeList)
            {
                string text = "全部资料";
                if (treeView1.SelectedNode != null)
                {
                    text = treeView1.SelectedNode.Text;                
                }
                // The old group's filter is dropped first, so the groups are read from all the new rows.
                bindingSourceDefault.Filter = "";
                this.LoadTreeList();
                if (text != "全部资料")
                {
                    foreach (TreeNode item in treeView1.Nodes[0].Nodes)
                    {
                        if (item.Text == text)
                        {
                            treeView1.SelectedNode = item;
                            break;
                        }
                    }

                }
            }
            
        }
        /// <summary>
        /// The field condition from cboField, cboCompareType and cboValue comes first, followed by
        /// the same date, salon and default conditions SelectData uses.
        /// </summary>
        public void Find()
        {
            Object queryValue = null;
            Type t = this.grdDefault.Columns[this.cboField.ComboBox.SelectedValue.ToString()].ValueType;
            // Any exception while parsing the typed value ends the search with a message and
            // leaves the grid as it was.
            try
            {
                queryValue = GetQueryValue();
            }
            catch
            {
                MessageBox.Show(" 您所输入的查询字段格式不对！");
                return;
            }
            SqlCondList sqlCondList = new SqlCondList();
            // An empty value box or an unhandled column type gives null, and the search then uses
            // only the other conditions.
            if (queryValue != null)
            { sqlCondList.Add(new SqlCondition(GetCompare(), cboField.ComboBox.SelectedValue.ToString(), queryValue, "AND")); }
            if (cboDate.Text != "全部" && AllowQueryDate)
            {
                sqlCondList.Add(new SqlCondition(SqlCompareOper.Between, DateFieldName, new DateTime[2] { DateTime.Parse(this.GetStartDate()), DateTime.Parse(this.GetEndDate()) }, "AND"));
            }
            if (SalonName && SelectSalonName() != null)
            {
                sqlCondList.Add(SelectSalonName());
            }
            if (defaultCondition.Count > 0)
            {
                foreach (SqlCondition item in defaultCondition)
                {
                    sqlCondList.Add(item);
                }
            }
            string where = sqlCondList.BuildCondition();
            BindingData(where);
            //刷新树形节点
            RefreshTreeNode();
            // A search that finds no rows raises no RowsAdded, so the count is shown here.
            grdDefault_RowsAdded(grdDefault, null);
        }

        /// <summary>
        /// In Net mode a manager sees all salons, so the tree is switched on and grouped by
        /// SalonName; to take effect at load it must run before Loading, whose SetDefaultStyle and
        /// LoadTreeList read these properties. In any other case it changes nothing.
        /// </summary>
        public void SetSalonList()
        {
            //控制台只有超级用户可以查看
            string strMode = ConfigHelper.GetConfiguration("Mode");
            if (strMode == "Net" && UserManage.CurrentUser.Manage)
            {
                AllowTreeList = true;
                GroupName = "SalonName";
            }
        }
        #endregion 方法

        private void btnFind_Click(object sender, EventArgs e)
        {
            Find();
        }

        /// <summary>
        /// The components container owns imageList1, so disposing it frees the tree's images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// toolStripMain runs along the top. Below it, splitContainer1's top panel holds the custom
        /// date pickers and its bottom panel holds splitContainer2 (fixed-width tree left, grid
        /// right) and the count bar. The grid is read-only with full-row selection. Only
        /// AfterSelect, SelectedIndexChanged and RowsAdded are wired here, while Loading wires the
        /// Find button and value box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeQueryControl));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cboField = new System.Windows.Forms.ToolStripComboBox();
            this.cboCompareType = new System.Windows.Forms.ToolStripComboBox();
            this.btnFind = new System.Windows.Forms.ToolStripButton();
            this.cboDate = new System.Windows.Forms.ToolStripComboBox();
            this.lblDate = new System.Windows.Forms.ToolStripLabel();
            this.cboValue = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cboEndDate = new System.Windows.Forms.DateTimePicker();
            this.cboStartDate = new System.Windows.Forms.DateTimePicker();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.grdDefault = new Cyribex.ComponentLibrary.DataGridViewTotal();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lblCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDefault)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 4;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Indent = 25;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 6;
            this.treeView1.Size = new System.Drawing.Size(185, 312);
            this.treeView1.StateImageList = this.imageList1;
            this.treeView1.TabIndex = 1;
            this.treeView1.TabStop = false;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "New Document.png");
            this.imageList1.Images.SetKeyName(1, "Clear Green Button.png");
            this.imageList1.Images.SetKeyName(2, "Remove Document.png");
            this.imageList1.Images.SetKeyName(3, "Document.png");
            this.imageList1.Images.SetKeyName(4, "user.png");
            this.imageList1.Images.SetKeyName(5, "tag_blue.png");
            this.imageList1.Images.SetKeyName(6, "Play11.png");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // btnDel
            // 
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(49, 32);
            this.btnDel.Text = "删除";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(49, 32);
            this.btnEdit.Text = "编辑";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 32);
            this.toolStripLabel1.Text = "查询条件";
            this.toolStripLabel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // cboField
            // 
            this.cboField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboField.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboField.Name = "cboField";
            this.cboField.Size = new System.Drawing.Size(100, 35);
            // 
            // cboCompareType
            // 
            this.cboCompareType.AutoSize = false;
            this.cboCompareType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompareType.Name = "cboCompareType";
            this.cboCompareType.Size = new System.Drawing.Size(60, 20);
            // 
            // btnFind
            // 
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(49, 32);
            this.btnFind.Text = "查询";
            // 
            // cboDate
            // 
            this.cboDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDate.Items.AddRange(new object[] {
            "今天",
            "昨天",
            "本周",
            "本月",
            "本季度",
            "本年",
            "全部",
            "自定义"});
            this.cboDate.Name = "cboDate";
            this.cboDate.Size = new System.Drawing.Size(100, 35);
            this.cboDate.SelectedIndexChanged += new System.EventHandler(this.cboDate_SelectedIndexChanged);
            // 
            // lblDate
            // 
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(53, 32);
            this.lblDate.Text = "日期范围";
            // 
            // cboValue
            // 
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(100, 35);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(49, 32);
            this.btnAdd.Text = "新增";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(519, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "截止日期";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(332, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "开始日期";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 35);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.cboEndDate);
            this.splitContainer1.Panel1.Controls.Add(this.cboStartDate);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(789, 371);
            this.splitContainer1.SplitterDistance = 33;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 5;
            // 
            // cboEndDate
            // 
            this.cboEndDate.Location = new System.Drawing.Point(576, 8);
            this.cboEndDate.Name = "cboEndDate";
            this.cboEndDate.Size = new System.Drawing.Size(120, 21);
            this.cboEndDate.TabIndex = 1;
            // 
            // cboStartDate
            // 
            this.cboStartDate.Location = new System.Drawing.Point(388, 8);
            this.cboStartDate.Name = "cboStartDate";
            this.cboStartDate.Size = new System.Drawing.Size(120, 21);
            this.cboStartDate.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.grdDefault);
            this.splitContainer2.Size = new System.Drawing.Size(789, 312);
            this.splitContainer2.SplitterDistance = 185;
            this.splitContainer2.TabIndex = 3;
            this.splitContainer2.TabStop = false;
            // 
            // grdDefault
            // 
            this.grdDefault.AllowUserToAddRows = false;
            this.grdDefault.ColumnHeadersHeight = 25;
            this.grdDefault.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDefault.Location = new System.Drawing.Point(0, 0);
            this.grdDefault.Name = "grdDefault";
            this.grdDefault.ReadOnly = true;
            this.grdDefault.RowHeadersWidth = 21;
            this.grdDefault.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDefault.RowTemplate.Height = 23;
            this.grdDefault.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDefault.Size = new System.Drawing.Size(600, 312);
            this.grdDefault.SumColumns = null;
            this.grdDefault.SumRowVisible = true;
            this.grdDefault.TabIndex = 0;
            this.grdDefault.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDefault_RowsAdded);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCount});
            this.toolStrip1.Location = new System.Drawing.Point(0, 312);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(789, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // lblCount
            // 
            this.lblCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripMain
            // 
            this.toolStripMain.AutoSize = false;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.toolStripSeparator4,
            this.btnEdit,
            this.toolStripSeparator5,
            this.btnDel,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.cboField,
            this.cboCompareType,
            this.cboValue,
            this.lblDate,
            this.cboDate,
            this.btnFind,
            this.toolStripSeparator3});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(789, 35);
            this.toolStripMain.TabIndex = 6;
            this.toolStripMain.Text = "toolStripMain";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // TreeQueryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripMain);
            this.Name = "TreeQueryControl";
            this.Size = new System.Drawing.Size(789, 406);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDefault)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
