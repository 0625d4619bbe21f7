/*
 * Imports data from an OLE DB source file, whose path is typed or browsed into txtDataTo, into the
 * database named by PubConstant.ConnectionString, and previews that source one category at a time.
 * Preview runs on the UI thread: DataShow picks one Get*List reader and binds the list it returns
 * to the grid. Import runs on a BackgroundWorker: DataIn calls ClearAllData, then reads each
 * source category and passes every record to its *_Add method, which builds a parameterized insert
 * and sends it to ExecuteSql. All of those statements share the tran field, which must be null
 * when an import starts and is cleared again when DataIn finishes. Progress values from DataIn
 * drive the progress bar and status label, and Merge separately rewrites card numbers inside the
 * source file.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using Cyribex.DBUtility;
using Cyribex.Model;
using System.Data;
using System.Data.SqlClient;
#endregion

namespace Cyribex.Face.SysManage
{
    /// <summary>
    /// Holds both the screen and all of its data access. Readers open the source through
    /// GetConnectionString, and writers reach the target only through ExecuteSql and the shared
    /// tran field.
    /// </summary>
    public class FormDataInto : Form
    {
        #region Fields

        /// <summary>
        /// Replaced by CreateWorker on every import click. DataIn reads this field to report
        /// progress, so it must point at the worker that is running DataIn.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Null between imports. The first ExecuteSql of an import sets it, later calls use its
        /// Connection, and DataIn's finally block sets it back to null.
        /// </summary>
        private OleDbTransaction tran;

        #endregion

        #region Load

        /// <summary>
        /// Only builds the controls. No file is read until the preview or import button is pressed.
        /// </summary>
        public FormDataInto()
        {
            InitializeComponent();
        }

        #endregion

        #region Action

        /// <summary>
        /// Each Get*List method and Merge build a new connection from this string, so every read
        /// opens the source file again with the path as it is at that moment.
        /// </summary>
        private string GetConnectionString()
        {
            // The Jet 4.0 provider is 32-bit only, so the process must run as 32-bit to open the
            // file. Data Source is read from the text box on every call, so preview and import
            // follow any edit to the path.
            return @"Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<DATABASE_PASSWORD>;Data Source=" + txtDataTo.Text;
        }

        /// <summary>
        /// Shows the file dialog and copies the choice into txtDataTo only when the user confirms
        /// it. Cancelling keeps the old path.
        /// </summary>
        private void btnTo_Click(object sender, EventArgs e)
        {
            // InitialDirectory receives the full path of the last chosen file.
            openFileDialog1.InitialDirectory = txtDataTo.Text;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileName is a full path, and GetConnectionString appends it unchanged after Data
                // Source=.
                txtDataTo.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Previews only. It reads the source file and writes nothing to the target database.
        /// </summary>
        private void btnShowData_Click(object sender, EventArgs e)
        {
            // With no file path, nothing is read and the grid and count stay as they were.
            if (txtDataTo.Text != "")
            {
                // If opening or reading the file throws, the exception leaves this handler before
                // txtCount is updated, so the old count text remains.
                DataShow(cboDataShow.Text);
                // AllowUserToAddRows is false, so Rows.Count equals the number of records loaded.
                txtCount.Text = "   共有 " + dataGridView1.Rows.Count.ToString() + " 条数据";
            }
        }

        /// <summary>
        /// Each case passes "" so the whole table is read. Binding a List&lt;T&gt; makes the grid
        /// build its columns from the model's public properties, so the grid columns follow the
        /// model type, not the source column names.
        /// </summary>
        private void DataShow(string val)
        {
            // cboDataShow is a drop-down list. With nothing selected its Text is empty, no case
            // matches, and the grid keeps its previous data.
            switch (val)
            {
                // Each case string must match an item added to cboDataShow in InitializeComponent
                // character for character. An item whose text matches no case falls through, and
                // the grid does not change.
                case "顾客资料":
                    dataGridView1.DataSource = GetCustomerList("");
                    break;
                case "顾客卡片":
                    dataGridView1.DataSource = GetCustomer_CardList("");
                    break;
                case "卡片资料":
                    dataGridView1.DataSource = GetCardList("");
                    break;
                case "服务资料":
                    dataGridView1.DataSource = GetTechnicList("");
                    break;
                case "产品资料":
                    dataGridView1.DataSource = GetProductList("");
                    break;
                case "员工资料":
                    dataGridView1.DataSource = GetEmployeeList("");
                    break;
            }
        }

        /// <summary>
        /// 获得会员资料列表
        /// </summary>
        public List<Customer> GetCustomerList(string strWhere)
        {
            // Rows are copied in reader order. The SELECT has no ORDER BY, so the provider decides
            // that order, and an empty table gives an empty list rather than null.
            List<Customer> lModel = new List<Customer>();
            // If a column conversion throws partway through, the exception leaves the method, the
            // rows read so far are lost with the local list, and the using blocks still dispose
            // the command and connection.
            using (OleDbConnection conn = new OleDbConnection(GetConnectionString()))
            {
                StringBuilder strSql = new StringBuilder();
                // Every column read below must appear in this list. Reading a name that is not
                // selected throws IndexOutOfRangeException from the reader indexer.
                strSql.Append("Select 会员卡号,姓名,生日,姓名简码,性别,职业,手机号码,办公电话,电子邮件,住址,上次消费日期,消费次数,总消费额,累计积分,推荐卡号,备注 ");
                strSql.Append("FROM 资料_会员 ");
                // strWhere is appended as raw SQL after WHERE. Empty or whitespace-only text
                // leaves the clause off; every caller on this screen passes "".
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }

                using (OleDbCommand cmd = new OleDbCommand(strSql.ToString(), conn))
                {
                    cmd.CommandType = CommandType.Text;
                    // Opening fails with an exception if the file at txtDataTo.Text cannot be
                    // opened with this provider and password, and no rows are read.
                    conn.Open();
                    // With CloseConnection, closing the reader also closes conn; the using block
                    // disposes conn either way.
                    OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (dr.Read())
                    {
                        Customer model = new Customer();
                        // The same source value later becomes Customer_Card.CustomerID in
                        // GetCustomer_CardList, so a customer and that customer's card match on
                        // this ID in the target.
                        model.CustomerID = dr["会员卡号"].ToString();
                        model.CustomerName = dr["姓名"].ToString();
                        model.CustomerJm = dr["姓名简码"].ToString();
                        model.CustomerSex = dr["性别"].ToString();
                        // A member with no birthday recorded keeps none.
                        model.CustomerBirthday = dr["生日"] as DateTime?;
                        model.CustomerWork = dr["职业"].ToString();
                        model.CustomerMobilePhone = dr["手机号码"].ToString();
                        model.CustomerPhone = dr["办公电话"].ToString();
                        model.CustomerEmail = dr["电子邮件"].ToString();
                        model.CustomerAddress = dr["住址"].ToString();
                        // DBNull.ToString() returns "", so a missing last-visit date leaves
                        // LastComeTime at the model's default instead of throwing.
                        if (dr["上次消费日期"].ToString() != "")
                        {
                            // Parse reads the text made by the value's ToString under the current
                            // culture, so a date column round-trips. If the column holds text that
                            // cannot be parsed, FormatException ends the whole read.
                            model.LastComeTime = DateTime.Parse(dr["上次消费日期"].ToString());
                        }
                        // Unboxing with (int) needs an Int32 column, while Convert.ToInt32 below
                        // accepts any numeric type. Both throw on DBNull.
                        model.ComeToShopNum = (int)dr["消费次数"];
                        // A cast to decimal only unboxes a Decimal value, which is how the
                        // provider returns a Currency or Decimal column. Any other numeric type or
                        // DBNull throws InvalidCastException.
                        model.ConsumeTotal = (decimal)dr["总消费额"];
                        // Convert.ToInt32 rounds fractional points to the nearest even integer, so
                        // 12.5 becomes 12 and 13.5 becomes 14.
                        model.TotalPoint = Convert.ToInt32(dr["累计积分"]);
                        model.RecommendCustomerID = dr["推荐卡号"].ToString();
                        model.CustomerRemark = dr["备注"].ToString();

                        // Each record is added only after all of its fields convert, so a row that
                        // fails is never added part-filled.
                        lModel.Add(model);
                    }
                    // The reader is closed before the using blocks end. Because of
                    // CloseConnection, this also closes conn before conn is disposed.
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            }
            // DataShow binds this list to the grid, and DataIn sends each element to Customer_Add.
            return lModel;
        }

        /// <summary>
        /// 获得会员卡片列表
        /// </summary>
        public List<Customer_Card> GetCustomer_CardList(string strWhere)
        {
            // Has one entry per member that has a matching card type, built from member columns
            // plus the card name from the joined table.
            List<Customer_Card> lModel = new List<Customer_Card>();
            // Opens its own source connection, independent of the one GetCustomerList used, so
            // DataIn's two reads of 资料_会员 are separate queries.
            using (OleDbConnection conn = new OleDbConnection(GetConnectionString()))
            {
                StringBuilder strSql = new StringBuilder();
                // The selected columns are qualified with their table names because 卡片ID exists in
                // both joined tables. An unqualified 卡片ID would be ambiguous.
                strSql.Append("SELECT 资料_会员.会员卡号, 资料_会员.卡片ID, 设置_会员卡片.卡片名称, 资料_会员.剩余金额, 资料_会员.登记日期 ");
                // Because of the inner join, a member whose 卡片ID has no row in 设置_会员卡片 is left
                // out. That member gets no customer card and is skipped by Merge.
                strSql.Append("FROM 资料_会员 INNER JOIN 设置_会员卡片 ON 资料_会员.卡片ID = 设置_会员卡片.卡片ID ");
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }

                using (OleDbCommand cmd = new OleDbCommand(strSql.ToString(), conn))
                {
                    cmd.CommandType = CommandType.Text;
                    conn.Open();
                    OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (dr.Read())
                    {
                        Customer_Card model = new Customer_Card();
                        // CustomerID and CardSN get the same string. Merge later matches 会员卡号
                        // against CardSN.
                        model.CustomerID = dr["会员卡号"].ToString();
                        // Card serial number and customer ID are both the member card number; this
                        // is what ties a customer card to its customer row.
                        model.CardSN = dr["会员卡号"].ToString();
                        // Every imported card gets this same fixed state.
                        model.CardState = "已使用";
                        // This is the source card-type ID. GetCardList uses the same column for
                        // Card.IGuid and Card.ID, so the imported card row and this customer card
                        // hold equal values.
                        model.CardGuid = dr["卡片ID"].ToString();
                        // as yields null when 登记日期 is DBNull or is not a DateTime.
                        // Customer_Card_Add then leaves the BuyCardDate column out of its insert.
                        model.BuyCardDate = dr["登记日期"] as DateTime?;
                        model.CardName = dr["卡片名称"].ToString();
                        // Unboxes the balance as decimal. A DBNull balance throws and ends the
                        // whole read.
                        model.CardBalance = (decimal)dr["剩余金额"];
                        // Every imported card gets this same fixed password.
                        model.CardPassword = "<DEFAULT_CARD_PASSWORD>";

                        lModel.Add(model);
                    }
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            }
            return lModel;
        }

        /// <summary>
        /// 获得治疗项目列表
        /// </summary>
        public List<Technic> GetTechnicList(string strWhere)
        {
            // The same read pattern as GetCustomerList. Technic rows need no join, since the
            // service table stands alone in the source.
            List<Technic> lModel = new List<Technic>();
            using (OleDbConnection conn = new OleDbConnection(GetConnectionString()))
            {
                StringBuilder strSql = new StringBuilder();
                // 价格 must come back as a Decimal value for the cast to decimal below to work.
                strSql.Append("SELECT 项目编号, 项目名称, 简码, 价格, 类别, 功效说明 ");
                strSql.Append("FROM 资料_项目 ");
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }

                using (OleDbCommand cmd = new OleDbCommand(strSql.ToString(), conn))
                {
                    cmd.CommandType = CommandType.Text;
                    conn.Open();
                    OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (dr.Read())
                    {
                        Technic model = new Technic();
                        // A new Guid for each row on each read, so the preview and the import give
                        // different IGuid values, and every import assigns fresh ones.
                        model.IGuid = System.Guid.NewGuid().ToString();
                        model.ID = dr["项目编号"].ToString();
                        model.Name = dr["项目名称"].ToString();
                        model.Jm = dr["简码"].ToString();
                        model.Type = dr["类别"].ToString();
                        model.Remark = dr["功效说明"].ToString();
                        // Price is set last, but the order of assignments does not matter, because
                        // Technic_Add chooses its columns by null checks, not by assignment order.
                        model.Price = (decimal)dr["价格"];
                        // The list is only ever read with an empty filter, so every source row is
                        // kept.
                        lModel.Add(model);
                    }
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            }
            return lModel;
        }

        /// <summary>
        /// 获得产品资料
        /// </summary>
        public List<Product> GetProductList(string strWhere)
        {
            // One Product per row of 资料_产品, read in provider order.
            List<Product> lModel = new List<Product>();
            using (OleDbConnection conn = new OleDbConnection(GetConnectionString()))
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("SELECT 产品编号, 产品名称, 简码, 条码, 品牌, 单价, 产品说明 ");
                strSql.Append("FROM 资料_产品 ");
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }

                using (OleDbCommand cmd = new OleDbCommand(strSql.ToString(), conn))
                {
                    cmd.CommandType = CommandType.Text;
                    conn.Open();
                    OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (dr.Read())
                    {
                        Product model = new Product();
                        // As in GetTechnicList, a fresh Guid per row on each call. The IGuid shown
                        // in the preview grid is therefore not the one the import stores.
                        model.IGuid = System.Guid.NewGuid().ToString();
                        model.ID = dr["产品编号"].ToString();
                        model.Name = dr["产品名称"].ToString();
                        model.Jm = dr["简码"].ToString();
                        // Type takes the 品牌 column.
                        model.Type = dr["品牌"].ToString();
                        model.Remark = dr["产品说明"].ToString();
                        // 单价 must unbox as decimal. DBNull or another numeric type throws
                        // InvalidCastException.
                        model.Price = (decimal)dr["单价"];
                        // Code is the only Product field with no Technic counterpart, and
                        // Product_Add writes it to its own Code column.
                        model.Code = dr["条码"].ToString();
                        lModel.Add(model);
                    }
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            }
            return lModel;
        }

        /// <summary>
        /// 获得会员卡片设置资料
        /// </summary>
        public List<Card> GetCardList(string strWhere)
        {
            // One Card per card type in 设置_会员卡片. GetCustomer_CardList joins on the same table, so
            // card types and customer cards come from one source.
            List<Card> lModel = new List<Card>();
            using (OleDbConnection conn = new OleDbConnection(GetConnectionString()))
            {
                StringBuilder strSql = new StringBuilder();
                // The list is read by column name below, so the order of columns here does not
                // matter.
                strSql.Append("SELECT 卡片ID, 卡片名称, 限制时间, 购卡价格, 可消费额,服务折扣,产品折扣,消费方式 ");
                strSql.Append("FROM 设置_会员卡片 ");
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }

                using (OleDbCommand cmd = new OleDbCommand(strSql.ToString(), conn))
                {
                    cmd.CommandType = CommandType.Text;
                    conn.Open();
                    OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (dr.Read())
                    {
                        Card model = new Card();
                        // IGuid and ID both take the source 卡片ID. The CardGuid written for each
                        // customer card also comes from 卡片ID, so it matches the imported card's
                        // IGuid and ID.
                        model.IGuid = dr["卡片ID"].ToString();
                        model.ID = dr["卡片ID"].ToString();
                        model.Name = dr["卡片名称"].ToString();
                        // The source keeps discounts as whole percentages, so a stored 85 becomes
                        // 0.85. The casts need a non-null Currency or decimal value; a DBNull
                        // throws InvalidCastException.
                        model.ProductAgio = ((decimal)dr["产品折扣"])/100;
                        model.TechnicAgio = ((decimal)dr["服务折扣"])/100;
                        // Convert.ToInt32 accepts any numeric column type and rounds halves to
                        // even, so 2.5 becomes 2 and 3.5 becomes 4.
                        model.TimeLimit = Convert.ToInt32(dr["限制时间"]);
                        // Fund and Price are unboxed as decimal like the discounts above, so a
                        // DBNull in either column throws.
                        model.Fund = (decimal)dr["可消费额"];
                        model.Price = (decimal)dr["购卡价格"];
                        lModel.Add(model);
                    }
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            }
            return lModel;
        }

        /// <summary>
        /// 获得员工资料
        /// </summary>
        public List<Employee> GetEmployeeList(string strWhere)
        {
            // One Employee per row of 资料_员工.
            List<Employee> lModel = new List<Employee>();
            using (OleDbConnection conn = new OleDbConnection(GetConnectionString()))
            {
                StringBuilder strSql = new StringBuilder();
                // The columns are read by name below, so adding a column here changes nothing
                // unless a matching assignment is added too.
                strSql.Append("Select 工号,姓名,性别,出生年月,身份证号,学历,联系电话,地址,工种 ");
                strSql.Append("FROM 资料_员工 ");
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }

                using (OleDbCommand cmd = new OleDbCommand(strSql.ToString(), conn))
                {
                    cmd.CommandType = CommandType.Text;
                    conn.Open();
                    OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (dr.Read())
                    {
                        Employee model = new Employee();
                        // Each read assigns a fresh AutoGuid, as for services and products.
                        model.AutoGuid = System.Guid.NewGuid().ToString();
                        // EmployeeID takes 工号 as text. ToString turns a DBNull into "", which
                        // Employee_Add still writes, because "" is not null.
                        model.EmployeeID = dr["工号"].ToString();
                        model.EmployeeName = dr["姓名"].ToString();
                        // When 出生年月 is DBNull the property stays null, and Employee_Add leaves
                        // EmployeeBirthday out of its insert.
                        model.EmployeeBirthday = dr["出生年月"] as DateTime?;
                        model.EmployeeSex = dr["性别"].ToString();
                        model.EmployeeType = dr["工种"].ToString();
                        model.EmployeePhone = dr["联系电话"].ToString();
                        model.EmployeeAddress = dr["地址"].ToString();
                        lModel.Add(model);
                    }
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            }
            return lModel;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts an import without checking txtDataTo. DataIn itself decides whether to read the
        /// source.
        /// </summary>
        private void btnDataTo_Click(object sender, EventArgs e)
        {
            CreateWorker();
            // The button stays disabled until RunWorkerCompleted, so a second import cannot start
            // while the tran field still belongs to the first.
            btnDataTo.Enabled = false;
            toolStripProgressBar1.Visible = true;
            // This text stays until the first progress report with a labelled value, 10, replaces
            // it.
            txtShowInto.Text = "开始从" + txtDataTo.Text + "导入数据";
            // DoWork runs on a thread-pool thread. ProgressChanged and RunWorkerCompleted are
            // raised back on the UI thread, because RunWorkerAsync is called from a UI event.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// 后台作业
        /// </summary>
        private void CreateWorker()
        {
            // A new worker on every click, each with its own handlers.
            worker = new BackgroundWorker();
            // ReportProgress throws InvalidOperationException unless this is true.
            worker.WorkerReportsProgress = true;
            // Without this handler RunWorkerAsync would do nothing, and completion would fire at
            // once with no error.
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            // Completion is the only place the import button is enabled again, so this handler
            // must stay attached.
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            // ReportProgress calls from DataIn reach the bar and label only through this handler.
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
        }

        /// <summary>
        /// e.Result is never set, so RunWorkerCompleted only looks at e.Error.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            DataIn();
        }

        /// <summary>
        /// 执行SQL语句，挠不能执行批量语句
        /// </summary>
        private void ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
        {
            // All statements share the one transaction kept in the tran field. The first call
            // opens a connection on PubConstant.ConnectionString and begins that transaction.
            // Later calls reuse its connection until DataIn commits or rolls back and then clears
            // the field. The connection is closed only in DataIn's finally block, never here.
            if (tran != null)
            {
                // Later statements reuse the connection that owns the open transaction. A command
                // on any other connection could not be enlisted in tran.
                OleDbConnection connection = tran.Connection;
                using (OleDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = SQLString;
                    cmd.Transaction = tran;
                    // For the Delete calls, cmdParms is a zero-length array, so nothing is added.
                    // Each *_Add call builds new parameter objects, so no parameter belongs to two
                    // commands.
                    cmd.Parameters.AddRange(cmdParms);
                    // Any failure propagates to DataIn, whose catch rolls back everything since
                    // BeginTransaction.
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                // No using block here, because the connection must outlive this call. It is
                // reached later through tran.Connection and is closed in DataIn's finally block.
                OleDbConnection connection = new OleDbConnection(PubConstant.ConnectionString);
                // A newly created connection is always Closed, so Open always runs on this path.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // BeginTransaction with no argument uses the provider's default isolation level.
                // Every later statement of the import joins this transaction.
                tran = connection.BeginTransaction();
                using (OleDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = SQLString;
                    cmd.Transaction = tran;
                    cmd.Parameters.AddRange(cmdParms);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Product_Add(Product model)
        {
            // strSql1 collects column names, strSql2 the matching ? placeholders, and strSql the
            // finished statement.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Example: a Product with ID "P01" and Name "Soap" and every other property null gives
            // "insert into Product(ID,Name) values (?,?)" with two parameters in that order.
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // Only non-null properties become columns; the rest are left out of the insert. OLE DB
            // binds ? placeholders by position and does not use the parameter names. Each column
            // name, its ? and its parameter must therefore be appended together in the same block
            // so the three lists stay in step.
            if (model.ID != null)
            {
                strSql1.Append("ID,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@ID", model.ID));
            }
            if (model.Name != null)
            {
                strSql1.Append("Name,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Name", model.Name));
            }
            if (model.Jm != null)
            {
                strSql1.Append("Jm,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Jm", model.Jm));
            }
            // The null check only leaves Price out when the Product type allows a null Price. A
            // value that cannot be null always adds the column.
            if (model.Price != null)
            {
                strSql1.Append("Price,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Price", model.Price));
            }
            if (model.Type != null)
            {
                strSql1.Append("Type,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Type", model.Type));
            }
            if (model.Code != null)
            {
                strSql1.Append("Code,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Code", model.Code));
            }
            if (model.Remark != null)
            {
                strSql1.Append("Remark,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Remark", model.Remark));
            }
            // IGuid is the fresh Guid from GetProductList, so every import stores new identifiers
            // for products.
            if (model.IGuid != null)
            {
                strSql1.Append("IGuid,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@IGuid", model.IGuid));
            }
            // Drops the trailing comma, so "ID,Name," becomes "ID,Name". If every property is
            // null, both builders are empty, and Remove(-1) throws ArgumentOutOfRangeException.
            strSql.Append("insert into Product(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // Runs inside the shared import transaction, so the row only becomes permanent when
            // DataIn commits.
            ExecuteSql(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// Builds its insert in the same way as Product_Add, with the same columns except Code. The
        /// Technic rows come from GetTechnicList.
        /// </summary>
        public void Technic_Add(Technic model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (model.ID != null)
            {
                strSql1.Append("ID,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@ID", model.ID));
            }
            if (model.Name != null)
            {
                strSql1.Append("Name,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Name", model.Name));
            }
            if (model.Jm != null)
            {
                strSql1.Append("Jm,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Jm", model.Jm));
            }
            // The Price reaches this method already unboxed as decimal by GetTechnicList, so a
            // missing source price has already stopped the read before any insert.
            if (model.Price != null)
            {
                strSql1.Append("Price,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Price", model.Price));
            }
            if (model.Type != null)
            {
                strSql1.Append("Type,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Type", model.Type));
            }
            if (model.Remark != null)
            {
                strSql1.Append("Remark,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Remark", model.Remark));
            }
            if (model.IGuid != null)
            {
                strSql1.Append("IGuid,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@IGuid", model.IGuid));
            }
            strSql.Append("insert into Technic(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            ExecuteSql(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// Writes one card type. The agio values arrive already divided by 100 by GetCardList, so a
        /// source 85 is stored here as 0.85.
        /// </summary>
        public void Card_Add(Card model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (model.ID != null)
            {
                strSql1.Append("ID,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@ID", model.ID));
            }
            if (model.Name != null)
            {
                strSql1.Append("Name,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Name", model.Name));
            }
            if (model.Jm != null)
            {
                strSql1.Append("Jm,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Jm", model.Jm));
            }
            if (model.Type != null)
            {
                strSql1.Append("Type,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Type", model.Type));
            }
            if (model.Price != null)
            {
                strSql1.Append("Price,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Price", model.Price));
            }
            if (model.TechnicAgio != null)
            {
                strSql1.Append("TechnicAgio,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@TechnicAgio", model.TechnicAgio));
            }
            if (model.ProductAgio != null)
            {
                strSql1.Append("ProductAgio,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@ProductAgio", model.ProductAgio));
            }
            if (model.Fund != null)
            {
                strSql1.Append("Fund,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Fund", model.Fund));
            }
            // TimeLimit holds the rounded integer from GetCardList, so a source 2.5 is stored as
            // 2.
            if (model.TimeLimit != null)
            {
                strSql1.Append("TimeLimit,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@TimeLimit", model.TimeLimit));
            }
            if (model.Remark != null)
            {
                strSql1.Append("Remark,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@Remark", model.Remark));
            }
            // IGuid equals the source 卡片ID, which is also the CardGuid written by
            // Customer_Card_Add for each member holding this card type.
            if (model.IGuid != null)
            {
                strSql1.Append("IGuid,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@IGuid", model.IGuid));
            }
            strSql.Append("insert into Card(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            ExecuteSql(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// Writes one staff record. Only properties that GetEmployeeList set, or that the Employee
        /// type fills by default, produce columns.
        /// </summary>
        public void Employee_Add(Employee model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (model.EmployeeID != null)
            {
                strSql1.Append("EmployeeID,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeeID", model.EmployeeID));
            }
            if (model.EmployeeName != null)
            {
                strSql1.Append("EmployeeName,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeeName", model.EmployeeName));
            }
            if (model.EmployeeSex != null)
            {
                strSql1.Append("EmployeeSex,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeeSex", model.EmployeeSex));
            }
            if (model.EmployeeBirthday != null)
            {
                strSql1.Append("EmployeeBirthday,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeeBirthday", model.EmployeeBirthday));
            }
            if (model.EmployeeType != null)
            {
                strSql1.Append("EmployeeType,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeeType", model.EmployeeType));
            }
            if (model.EmployeePhone != null)
            {
                strSql1.Append("EmployeePhone,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeePhone", model.EmployeePhone));
            }
            if (model.EmployeeMobilePhone != null)
            {
                strSql1.Append("EmployeeMobilePhone,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeeMobilePhone", model.EmployeeMobilePhone));
            }
            if (model.EmployeeEmail != null)
            {
                strSql1.Append("EmployeeEmail,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeeEmail", model.EmployeeEmail));
            }
            if (model.EmployeeAddress != null)
            {
                strSql1.Append("EmployeeAddress,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeeAddress", model.EmployeeAddress));
            }
            if (model.EmployeeRemark != null)
            {
                strSql1.Append("EmployeeRemark,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@EmployeeRemark", model.EmployeeRemark));
            }
            // AutoGuid is a new Guid from GetEmployeeList, so staff identifiers change on every
            // import.
            if (model.AutoGuid != null)
            {
                strSql1.Append("AutoGuid,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@AutoGuid", model.AutoGuid));
            }
            strSql.Append("insert into Employee(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            ExecuteSql(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// Writes one customer. CustomerID is appended last, which is fine, because column order
        /// only has to agree with placeholder and parameter order.
        /// </summary>
        public void Customer_Add(Customer model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (model.CustomerJm != null)
            {
                strSql1.Append("CustomerJm,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerJm", model.CustomerJm));
            }
            if (model.CustomerName != null)
            {
                strSql1.Append("CustomerName,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerName", model.CustomerName));
            }
            if (model.CustomerSex != null)
            {
                strSql1.Append("CustomerSex,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerSex", model.CustomerSex));
            }
            if (model.CustomerBirthday != null)
            {
                strSql1.Append("CustomerBirthday,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerBirthday", model.CustomerBirthday));
            }
            if (model.CustomerWork != null)
            {
                strSql1.Append("CustomerWork,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerWork", model.CustomerWork));
            }
            if (model.CustomerPhone != null)
            {
                strSql1.Append("CustomerPhone,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerPhone", model.CustomerPhone));
            }
            if (model.CustomerMobilePhone != null)
            {
                strSql1.Append("CustomerMobilePhone,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerMobilePhone", model.CustomerMobilePhone));
            }
            if (model.CustomerEmail != null)
            {
                strSql1.Append("CustomerEmail,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerEmail", model.CustomerEmail));
            }
            if (model.CustomerAddress != null)
            {
                strSql1.Append("CustomerAddress,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerAddress", model.CustomerAddress));
            }
            // GetCustomerList only assigns LastComeTime when the source date is present, so the
            // value written depends on the model's default when it is not.
            if (model.LastComeTime != null)
            {
                strSql1.Append("LastComeTime,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@LastComeTime", model.LastComeTime));
            }
            // ComeToShopNum comes from an unboxed int, so any row that got this far has a value.
            if (model.ComeToShopNum != null)
            {
                strSql1.Append("ComeToShopNum,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@ComeToShopNum", model.ComeToShopNum));
            }
            if (model.KeepAccountsSum != null)
            {
                strSql1.Append("KeepAccountsSum,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@KeepAccountsSum", model.KeepAccountsSum));
            }
            if (model.ConsumeTotal != null)
            {
                strSql1.Append("ConsumeTotal,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@ConsumeTotal", model.ConsumeTotal));
            }
            if (model.TotalPoint != null)
            {
                strSql1.Append("TotalPoint,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@TotalPoint", model.TotalPoint));
            }
            if (model.CustomerRemark != null)
            {
                strSql1.Append("CustomerRemark,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerRemark", model.CustomerRemark));
            }
            if (model.CustomerID != null)
            {
                strSql1.Append("CustomerID,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerID", model.CustomerID));
            }
            strSql.Append("insert into Customer(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            ExecuteSql(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// Writes one customer card. CardSN and CustomerID carry the same member number set in
        /// GetCustomer_CardList.
        /// </summary>
        public void Customer_Card_Add(Customer_Card model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (model.CardSN != null)
            {
                strSql1.Append("CardSN,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CardSN", model.CardSN));
            }
            if (model.CardGuid != null)
            {
                strSql1.Append("CardGuid,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CardGuid", model.CardGuid));
            }
            if (model.CardName != null)
            {
                strSql1.Append("CardName,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CardName", model.CardName));
            }
            if (model.CardBalance != null)
            {
                strSql1.Append("CardBalance,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CardBalance", model.CardBalance));
            }
            if (model.CustomerID != null)
            {
                strSql1.Append("CustomerID,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CustomerID", model.CustomerID));
            }
            // Every imported card gets the same password and state, fixed in GetCustomer_CardList.
            if (model.CardPassword != null)
            {
                strSql1.Append("CardPassword,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CardPassword", model.CardPassword));
            }
            if (model.CardState != null)
            {
                strSql1.Append("CardState,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@CardState", model.CardState));
            }
            // BuyCardDate is null when the source registration date was missing, and then the
            // column is left out of the insert.
            if (model.BuyCardDate != null)
            {
                strSql1.Append("BuyCardDate,");
                strSql2.Append("?,");
                parameters.Add(new OleDbParameter("@BuyCardDate", model.BuyCardDate));
            }
            strSql.Append("insert into Customer_Card(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            ExecuteSql(strSql.ToString(), parameters.ToArray());
        }


        public void ClearAllData()
        {
            // Delete * From is Jet SQL syntax. The first call here begins the shared transaction.
            // Business, Business_Product, Business_Technic, Business_Card, Business_List_Deduct,
            // Card_Technic, Customer_Card_Technic, Stock, Stock_List, Stock_List_Mx, Expense,
            // Deduct and WorkAttendance are emptied but never refilled by DataIn, so they stay
            // empty after an import.
            ExecuteSql(@"Delete * From Business");
            ExecuteSql(@"Delete * From Business_Product");
            ExecuteSql(@"Delete * From Business_Technic");
            ExecuteSql(@"Delete * From Business_Card");
            ExecuteSql(@"Delete * From Business_List_Deduct");
            // Card, Customer, Customer_Card, Employee, Product and Technic are the six cleared
            // tables that DataIn refills from the source in the same transaction.
            ExecuteSql(@"Delete * From Card");
            ExecuteSql(@"Delete * From Card_Technic");
            ExecuteSql(@"Delete * From Customer");
            ExecuteSql(@"Delete * From Customer_Card");
            ExecuteSql(@"Delete * From Customer_Card_Technic");
            ExecuteSql(@"Delete * From Stock");
            ExecuteSql(@"Delete * From Stock_List");
            ExecuteSql(@"Delete * From Stock_List_Mx");
            ExecuteSql(@"Delete * From Expense");
            ExecuteSql(@"Delete * From Employee");
            ExecuteSql(@"Delete * From Product");
            ExecuteSql(@"Delete * From Technic");
            ExecuteSql(@"Delete * From Deduct");
            ExecuteSql(@"Delete * From WorkAttendance");
        }

        /// <summary>
        /// 从Access中导入数据
        /// </summary>
        private void DataIn()
        {
            // Kept outside the try block so that finally can close the transaction's connection
            // after Commit or Rollback.
            OleDbConnection connection = null;
            try
            {
                // 0 only resets the bar, and 10 sets the label for clearing, before any statement
                // runs.
                worker.ReportProgress(0, "Working...");
                worker.ReportProgress(10, "Working...");
                // The wipe and every insert below run in the shared transaction that ExecuteSql
                // starts here. Nothing is removed for good until tran.Commit(), so a failure at
                // any step rolls the current data back to how it was before the import.
                ClearAllData();
                // ClearAllData's 19 statements have each either created or used tran, so tran is
                // not null by this point.
                connection = tran.Connection;
                worker.ReportProgress(20, "Working...");
                // Import order is services, products, card types, staff, customers, then customer
                // cards. Customer cards come last because each one carries a customer's card
                // number and a card type's ID taken from the rows imported before it. Each Get
                // call reads the whole list from the source file on its own connection, while the
                // target transaction stays open on the other.
                if (txtDataTo.Text != "")
                {
                    // Each source read runs on the worker thread, and its list is fully loaded
                    // before the first insert for that category.
                    List<Technic> lTechnic = GetTechnicList("");
                    foreach (Technic model in lTechnic)
                    {
                        Technic_Add(model);
                    }
                    worker.ReportProgress(30, "Working...");
                    List<Product> lProduct = GetProductList("");
                    foreach (Product model in lProduct)
                    {
                        Product_Add(model);
                    }
                    worker.ReportProgress(40, "Working...");
                    List<Card> lCard = GetCardList("");
                    foreach (Card model in lCard)
                    {
                        Card_Add(model);
                    }
                    worker.ReportProgress(50, "Working...");
                    List<Employee> lEmployee = GetEmployeeList("");
                    foreach (Employee model in lEmployee)
                    {
                        Employee_Add(model);
                    }
                    worker.ReportProgress(70, "Working...");
                    List<Customer> lCustomer = GetCustomerList("");
                    foreach (Customer model in lCustomer)
                    {
                        Customer_Add(model);
                    }
                    worker.ReportProgress(80, "Working...");
                    List<Customer_Card> lCustomerCard = GetCustomer_CardList("");
                    foreach (Customer_Card model in lCustomerCard)
                    {
                        Customer_Card_Add(model);
                    }
                    // This commit covers the deletes in ClearAllData as well as every insert
                    // above.
                    tran.Commit();
                    // 90 is reported only after the commit succeeds, so the success label never
                    // appears for a rolled-back import.
                    worker.ReportProgress(90, "Working...");
                }
                // When the path is empty the if body is skipped and nothing commits. Closing the
                // connection in finally rolls back the pending deletes, yet 100 is still reported.
                worker.ReportProgress(100, "Complete!");
            }
            catch (Exception e)
            {
                // tran is null when the first ExecuteSql failed before BeginTransaction, for
                // example when the target connection could not open.
                if (tran != null)
                {
                    // Covers a failure inside ClearAllData after BeginTransaction, which happens
                    // before the local connection is assigned from tran.
                    connection = tran.Connection;
                    // Undoes every delete and insert sent since BeginTransaction.
                    tran.Rollback();
                }
                // The exception leaves DoWork, and BackgroundWorker hands it to RunWorkerCompleted
                // as e.Error instead of raising it on the UI thread. Only the message text is
                // carried into the new exception.
                throw new Exception(e.Message);
            }
            finally
            {
                // Closes the connection that ExecuteSql opened for the transaction, which nothing
                // else closes; it is kept aside because a finished transaction no longer holds it.
                if ((connection != null) && (connection.State == ConnectionState.Open))
                {
                    // Closing the connection also ends any transaction that is still pending on
                    // it.
                    connection.Close();
                }
                // Clearing the field makes the next import's first ExecuteSql open a new
                // connection and transaction rather than reuse this finished one.
                if (tran != null)
                {
                    // Ensures the next import's first ExecuteSql opens a new connection and
                    // transaction.
                    tran = null;
                }
            }

        }

        /// <summary>
        /// On success the label keeps the text set for progress 90. This handler only changes it
        /// when e.Error is set.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after success or failure alike, so the import button is always enabled again.
            toolStripProgressBar1.Visible = false;
            btnDataTo.Enabled = true;
            if (e.Error != null)
            {
                txtShowInto.Text = "数据导入失败!";
                // Only the message is shown, because DataIn replaced the original exception with a
                // new one that carries just its text.
                MessageBox.Show(e.Error.Message);
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only the values listed below change the label. The 0 and 100 reports only move the
            // bar, so the label keeps its last text. Each label names the step that starts after
            // that value; for example, 20 is reported once clearing is done and services begin.
            toolStripProgressBar1.Value = e.ProgressPercentage;
            // Every reported value lies between 0 and 100, which is the bar's default range, so
            // setting Value never throws.
            switch (e.ProgressPercentage)
            {
                case 10:
                    txtShowInto.Text = "正在清除原数据.....";
                    break;
                case 20:
                    txtShowInto.Text = "正在导入服务资料.....";
                    break;
                case 30:
                    txtShowInto.Text = "正在导入产品资料.....";
                    break;
                case 40:
                    txtShowInto.Text = "正在导入卡片资料.....";
                    break;
                case 50:
                    txtShowInto.Text = "正在导入员工资料.....";
                    break;
                case 70:
                    txtShowInto.Text = "正在导入顾客资料.....";
                    break;
                case 80:
                    txtShowInto.Text = "正在导入顾客卡片.....";
                    break;
                case 90:
                    txtShowInto.Text = "数据导入成功!";
                    break;
            }
        }

        /// <summary>
        /// 添加前缀为“A”到会员卡账号
        /// </summary>
        private void Merge()
        {
            // Merge changes the source file, not the current database. The list is read once
            // before any update, and each update matches on the old number, so each listed card is
            // prefixed once per run. Running it again adds another A: 1001 becomes A1001, then
            // AA1001.
            List<Customer_Card> lCustomerCard = GetCustomer_CardList("");
            // Opens the source file, not the target database, so Merge and the import never share
            // a connection.
            using (OleDbConnection conn = new OleDbConnection(GetConnectionString()))
            {
                conn.Open();
                // One command is reused for every update. Its parameters are cleared each time, so
                // each execution binds exactly one value.
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                // This local tran hides the field of the same name, so Merge never touches the
                // import transaction.
                OleDbTransaction tran = conn.BeginTransaction();
                cmd.Transaction = tran;
                try
                {
                    foreach (Customer_Card model in lCustomerCard)
                    {
                        // In Jet SQL, + joins two strings, so a card number 1001 becomes A1001.
                        string strSql = "Update 资料_会员 Set 会员卡号 = 'A' + 会员卡号 Where 会员卡号=? ";
                        cmd.CommandText = strSql;
                        cmd.Parameters.Clear();
                        // CardSN holds the member's 会员卡号 from the joined read, so only members
                        // that have a matching card type are updated.
                        cmd.Parameters.Add(new OleDbParameter("@CardSN", model.CardSN));
                        cmd.ExecuteNonQuery();
                    }
                    // All updates become permanent together. If one fails, the catch below undoes
                    // all of them.
                    tran.Commit();
                    // Shown before the using block ends, while the connection is still open.
                    MessageBox.Show("数据合并成功！");
                }
                catch (OleDbException E)
                {
                    // Only OleDbException is caught here. For other exceptions, disposing conn at
                    // the end of the using block closes it and so rolls the pending updates back.
                    tran.Rollback();
                    throw new Exception(E.Message);
                }
            }
        }

        /// <summary>
        /// btnUpdate is created with Visible set to false in InitializeComponent, so this handler
        /// cannot be clicked while the button stays hidden.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            Merge();
        }

        #endregion

        #region Components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnTo;
        private System.Windows.Forms.TextBox txtDataTo;
        /// <summary>
        /// Toolbar button whose click starts the background import.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnDataTo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Toolbar button whose click starts the preview of the category chosen in cboDataShow.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnShowData;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// A toolbar label, not a text box. The import click, progress reports and completion
        /// handler all write status text to it.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel txtShowInto;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// A drop-down list that starts with no selection. Its six items must match the case
        /// strings in DataShow.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboDataShow;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Status-bar label that shows the preview row count.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel txtCount;
        private System.Windows.Forms.ToolStripButton btnUpdate;

        /// <summary>
        /// Disposes designer components along with the form. A running worker is not stopped here.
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
        /// Creates the controls, lays them out and attaches the click handlers for btnShowData,
        /// btnDataTo, btnTo and btnUpdate. Layout is suspended while they are added and resumed at
        /// the end so the form lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataInto));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnShowData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cboDataShow = new System.Windows.Forms.ToolStripComboBox();
            this.txtShowInto = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDataTo = new System.Windows.Forms.ToolStripButton();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnTo = new System.Windows.Forms.Button();
            this.txtDataTo = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowData,
            this.toolStripSeparator1,
            this.cboDataShow,
            this.txtShowInto,
            this.toolStripSeparator2,
            this.btnDataTo,
            this.toolStripProgressBar1,
            this.btnUpdate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(628, 35);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnShowData
            // 
            this.btnShowData.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnShowData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnShowData.Image = ((System.Drawing.Image)(resources.GetObject("btnShowData.Image")));
            this.btnShowData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowData.Name = "btnShowData";
            this.btnShowData.Size = new System.Drawing.Size(73, 32);
            this.btnShowData.Text = "预览数据";
            this.btnShowData.Click += new System.EventHandler(this.btnShowData_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // cboDataShow
            // 
            this.cboDataShow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cboDataShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataShow.Items.AddRange(new object[] {
            "顾客资料",
            "顾客卡片",
            "服务资料",
            "产品资料",
            "卡片资料",
            "员工资料"});
            this.cboDataShow.Name = "cboDataShow";
            this.cboDataShow.Size = new System.Drawing.Size(121, 35);
            // 
            // txtShowInto
            // 
            this.txtShowInto.ForeColor = System.Drawing.Color.Red;
            this.txtShowInto.Name = "txtShowInto";
            this.txtShowInto.Size = new System.Drawing.Size(0, 32);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // btnDataTo
            // 
            this.btnDataTo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnDataTo.Image = ((System.Drawing.Image)(resources.GetObject("btnDataTo.Image")));
            this.btnDataTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDataTo.Name = "btnDataTo";
            this.btnDataTo.Size = new System.Drawing.Size(73, 32);
            this.btnDataTo.Text = "导入数据";
            this.btnDataTo.Click += new System.EventHandler(this.btnDataTo_Click);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(120, 32);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTo);
            this.groupBox1.Controls.Add(this.txtDataTo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(628, 64);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择导出文件";
            // 
            // btnTo
            // 
            this.btnTo.Image = ((System.Drawing.Image)(resources.GetObject("btnTo.Image")));
            this.btnTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTo.Location = new System.Drawing.Point(541, 23);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new System.Drawing.Size(75, 26);
            this.btnTo.TabIndex = 1;
            this.btnTo.Text = "浏览";
            this.btnTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTo.UseVisualStyleBackColor = true;
            this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
            // 
            // txtDataTo
            // 
            this.txtDataTo.Location = new System.Drawing.Point(12, 25);
            this.txtDataTo.Name = "txtDataTo";
            this.txtDataTo.Size = new System.Drawing.Size(523, 21);
            this.txtDataTo.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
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
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(628, 393);
            this.splitContainer1.SplitterDistance = 64;
            this.splitContainer1.TabIndex = 2;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 21;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(628, 303);
            this.dataGridView1.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 303);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(628, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtCount
            // 
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(0, 17);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Image = global::Cyribex.Properties.Resources.Coherence;
            this.btnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(73, 32);
            this.btnUpdate.Text = "合并资料";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // FormDataInto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(628, 428);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDataInto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据导入";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
