namespace Cyribex.Face
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.前台收银ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单据管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收支明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顾客管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.生日提醒ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顾客管理ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.员工管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.员工提成明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.考勤明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.进销存管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品进货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品退货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品领用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品损耗ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品调入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品调出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品出入库明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.短信管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.短信设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.短信模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBaseInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.服务项目ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.卡片资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.员工资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.提成设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.优惠活动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作员管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据备份ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据恢复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据清除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统设置ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.在线咨询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.网站导航ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.在线教学ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.版数据导入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.默认背景ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.在线升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.官方网站ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnWebNav = new System.Windows.Forms.ToolStripButton();
            this.btnFAQ = new System.Windows.Forms.ToolStripButton();
            this.btnOnlineStudy = new System.Windows.Forms.ToolStripButton();
            this.btnOnlineAsk = new System.Windows.Forms.ToolStripButton();
            this.btnBusinessManage = new System.Windows.Forms.ToolStripButton();
            this.btnCustomerManage = new System.Windows.Forms.ToolStripButton();
            this.btnReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEmployeeSaleMx = new System.Windows.Forms.ToolStripButton();
            this.btnExpense = new System.Windows.Forms.ToolStripButton();
            this.btnBirthdayWake = new System.Windows.Forms.ToolStripButton();
            this.btnWorkAttendance = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSendSMS = new System.Windows.Forms.ToolStripButton();
            this.btnChangeMainImage = new System.Windows.Forms.ToolStripButton();
            this.btnUdiskBackup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.mdiManager1 = new Cyribex.MdiFormLibrary.MdiManager();
            this.loadingCircle1 = new Cyribex.ComponentLibrary.LoadingCircle();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.顾客管理ToolStripMenuItem,
            this.员工管理ToolStripMenuItem,
            this.进销存管理ToolStripMenuItem,
            this.短信管理ToolStripMenuItem,
            this.MenuItemBaseInfo,
            this.系统管理ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 32);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.前台收银ToolStripMenuItem,
            this.单据管理ToolStripMenuItem,
            this.查看单据ToolStripMenuItem,
            this.收支明细ToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = "";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(65, 28);
            this.toolStripMenuItem1.Text = "营业管理";
            // 
            // 前台收银ToolStripMenuItem
            // 
            this.前台收银ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.FaxHS;
            this.前台收银ToolStripMenuItem.Name = "前台收银ToolStripMenuItem";
            this.前台收银ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Q)));
            this.前台收银ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.前台收银ToolStripMenuItem.Text = "前台收银";
            this.前台收银ToolStripMenuItem.Click += new System.EventHandler(this.前台收银ToolStripMenuItem_Click);
            // 
            // 单据管理ToolStripMenuItem
            // 
            this.单据管理ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.Book_StackOfReportsHS1;
            this.单据管理ToolStripMenuItem.Name = "单据管理ToolStripMenuItem";
            this.单据管理ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.单据管理ToolStripMenuItem.Text = "单据管理";
            this.单据管理ToolStripMenuItem.Click += new System.EventHandler(this.单据管理ToolStripMenuItem_Click);
            // 
            // 查看单据ToolStripMenuItem
            // 
            this.查看单据ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.ActualSizeHS;
            this.查看单据ToolStripMenuItem.Name = "查看单据ToolStripMenuItem";
            this.查看单据ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.查看单据ToolStripMenuItem.Text = "查看单据";
            this.查看单据ToolStripMenuItem.Click += new System.EventHandler(this.查看单据ToolStripMenuItem_Click);
            // 
            // 收支明细ToolStripMenuItem
            // 
            this.收支明细ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.EditCodeHS;
            this.收支明细ToolStripMenuItem.Name = "收支明细ToolStripMenuItem";
            this.收支明细ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.收支明细ToolStripMenuItem.Text = "收支明细";
            this.收支明细ToolStripMenuItem.Click += new System.EventHandler(this.收支明细ToolStripMenuItem_Click);
            // 
            // 顾客管理ToolStripMenuItem
            // 
            this.顾客管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.生日提醒ToolStripMenuItem,
            this.顾客管理ToolStripMenuItem1});
            this.顾客管理ToolStripMenuItem.Name = "顾客管理ToolStripMenuItem";
            this.顾客管理ToolStripMenuItem.Size = new System.Drawing.Size(65, 28);
            this.顾客管理ToolStripMenuItem.Text = "顾客管理";
            // 
            // 生日提醒ToolStripMenuItem
            // 
            this.生日提醒ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("生日提醒ToolStripMenuItem.Image")));
            this.生日提醒ToolStripMenuItem.Name = "生日提醒ToolStripMenuItem";
            this.生日提醒ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.生日提醒ToolStripMenuItem.Text = "生日提醒";
            this.生日提醒ToolStripMenuItem.Click += new System.EventHandler(this.生日提醒ToolStripMenuItem_Click);
            // 
            // 顾客管理ToolStripMenuItem1
            // 
            this.顾客管理ToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("顾客管理ToolStripMenuItem1.Image")));
            this.顾客管理ToolStripMenuItem1.Name = "顾客管理ToolStripMenuItem1";
            this.顾客管理ToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.顾客管理ToolStripMenuItem1.Text = "顾客管理";
            this.顾客管理ToolStripMenuItem1.Click += new System.EventHandler(this.顾客管理ToolStripMenuItem1_Click);
            // 
            // 员工管理ToolStripMenuItem
            // 
            this.员工管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.员工提成明细ToolStripMenuItem,
            this.考勤明细ToolStripMenuItem});
            this.员工管理ToolStripMenuItem.Name = "员工管理ToolStripMenuItem";
            this.员工管理ToolStripMenuItem.Size = new System.Drawing.Size(65, 28);
            this.员工管理ToolStripMenuItem.Text = "员工管理";
            // 
            // 员工提成明细ToolStripMenuItem
            // 
            this.员工提成明细ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.ActualSizeHS;
            this.员工提成明细ToolStripMenuItem.Name = "员工提成明细ToolStripMenuItem";
            this.员工提成明细ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.员工提成明细ToolStripMenuItem.Text = "员工业绩明细";
            this.员工提成明细ToolStripMenuItem.Click += new System.EventHandler(this.员工提成明细ToolStripMenuItem_Click);
            // 
            // 考勤明细ToolStripMenuItem
            // 
            this.考勤明细ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("考勤明细ToolStripMenuItem.Image")));
            this.考勤明细ToolStripMenuItem.Name = "考勤明细ToolStripMenuItem";
            this.考勤明细ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.考勤明细ToolStripMenuItem.Text = "员工考勤明细";
            this.考勤明细ToolStripMenuItem.Click += new System.EventHandler(this.考勤明细ToolStripMenuItem_Click);
            // 
            // 进销存管理ToolStripMenuItem
            // 
            this.进销存管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.产品进货ToolStripMenuItem,
            this.产品退货ToolStripMenuItem,
            this.产品领用ToolStripMenuItem,
            this.产品损耗ToolStripMenuItem,
            this.产品调入ToolStripMenuItem,
            this.产品调出ToolStripMenuItem,
            this.库存查询ToolStripMenuItem,
            this.产品出入库明细ToolStripMenuItem});
            this.进销存管理ToolStripMenuItem.Name = "进销存管理ToolStripMenuItem";
            this.进销存管理ToolStripMenuItem.Size = new System.Drawing.Size(77, 28);
            this.进销存管理ToolStripMenuItem.Text = "进销存管理";
            // 
            // 产品进货ToolStripMenuItem
            // 
            this.产品进货ToolStripMenuItem.Name = "产品进货ToolStripMenuItem";
            this.产品进货ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.产品进货ToolStripMenuItem.Text = "产品进货";
            this.产品进货ToolStripMenuItem.Click += new System.EventHandler(this.产品进货ToolStripMenuItem_Click);
            // 
            // 产品退货ToolStripMenuItem
            // 
            this.产品退货ToolStripMenuItem.Name = "产品退货ToolStripMenuItem";
            this.产品退货ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.产品退货ToolStripMenuItem.Text = "产品退货";
            this.产品退货ToolStripMenuItem.Click += new System.EventHandler(this.产品退货ToolStripMenuItem_Click);
            // 
            // 产品领用ToolStripMenuItem
            // 
            this.产品领用ToolStripMenuItem.Name = "产品领用ToolStripMenuItem";
            this.产品领用ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.产品领用ToolStripMenuItem.Text = "产品领用";
            this.产品领用ToolStripMenuItem.Click += new System.EventHandler(this.产品领用ToolStripMenuItem_Click);
            // 
            // 产品损耗ToolStripMenuItem
            // 
            this.产品损耗ToolStripMenuItem.Name = "产品损耗ToolStripMenuItem";
            this.产品损耗ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.产品损耗ToolStripMenuItem.Text = "产品损耗";
            this.产品损耗ToolStripMenuItem.Click += new System.EventHandler(this.产品损耗ToolStripMenuItem_Click);
            // 
            // 产品调入ToolStripMenuItem
            // 
            this.产品调入ToolStripMenuItem.Name = "产品调入ToolStripMenuItem";
            this.产品调入ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.产品调入ToolStripMenuItem.Text = "产品调入";
            this.产品调入ToolStripMenuItem.Click += new System.EventHandler(this.产品调入ToolStripMenuItem_Click);
            // 
            // 产品调出ToolStripMenuItem
            // 
            this.产品调出ToolStripMenuItem.Name = "产品调出ToolStripMenuItem";
            this.产品调出ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.产品调出ToolStripMenuItem.Text = "产品调出";
            this.产品调出ToolStripMenuItem.Click += new System.EventHandler(this.产品调出ToolStripMenuItem_Click);
            // 
            // 库存查询ToolStripMenuItem
            // 
            this.库存查询ToolStripMenuItem.Name = "库存查询ToolStripMenuItem";
            this.库存查询ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.库存查询ToolStripMenuItem.Text = "库存管理";
            this.库存查询ToolStripMenuItem.Click += new System.EventHandler(this.库存查询ToolStripMenuItem_Click);
            // 
            // 产品出入库明细ToolStripMenuItem
            // 
            this.产品出入库明细ToolStripMenuItem.Name = "产品出入库明细ToolStripMenuItem";
            this.产品出入库明细ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.产品出入库明细ToolStripMenuItem.Text = "产品出入库明细";
            this.产品出入库明细ToolStripMenuItem.Click += new System.EventHandler(this.产品出入库明细ToolStripMenuItem_Click);
            // 
            // 短信管理ToolStripMenuItem
            // 
            this.短信管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.短信设置ToolStripMenuItem,
            this.发送短信ToolStripMenuItem,
            this.短信模板ToolStripMenuItem});
            this.短信管理ToolStripMenuItem.Name = "短信管理ToolStripMenuItem";
            this.短信管理ToolStripMenuItem.Size = new System.Drawing.Size(65, 28);
            this.短信管理ToolStripMenuItem.Text = "短信管理";
            // 
            // 短信设置ToolStripMenuItem
            // 
            this.短信设置ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.FullScreen1;
            this.短信设置ToolStripMenuItem.Name = "短信设置ToolStripMenuItem";
            this.短信设置ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.短信设置ToolStripMenuItem.Text = "短信设置";
            this.短信设置ToolStripMenuItem.Click += new System.EventHandler(this.短信设置ToolStripMenuItem_Click);
            // 
            // 发送短信ToolStripMenuItem
            // 
            this.发送短信ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.Smartphone;
            this.发送短信ToolStripMenuItem.Name = "发送短信ToolStripMenuItem";
            this.发送短信ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.发送短信ToolStripMenuItem.Text = "发送短信";
            this.发送短信ToolStripMenuItem.Click += new System.EventHandler(this.短信发送ToolStripMenuItem_Click);
            // 
            // 短信模板ToolStripMenuItem
            // 
            this.短信模板ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.HTMLSubmitHS;
            this.短信模板ToolStripMenuItem.Name = "短信模板ToolStripMenuItem";
            this.短信模板ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.短信模板ToolStripMenuItem.Text = "短信模板";
            this.短信模板ToolStripMenuItem.Click += new System.EventHandler(this.短信模板ToolStripMenuItem_Click);
            // 
            // MenuItemBaseInfo
            // 
            this.MenuItemBaseInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.服务项目ToolStripMenuItem,
            this.产品资料ToolStripMenuItem,
            this.卡片资料ToolStripMenuItem,
            this.员工资料ToolStripMenuItem,
            this.提成设置ToolStripMenuItem,
            this.优惠活动ToolStripMenuItem});
            this.MenuItemBaseInfo.Name = "MenuItemBaseInfo";
            this.MenuItemBaseInfo.Size = new System.Drawing.Size(65, 28);
            this.MenuItemBaseInfo.Text = "基础资料";
            // 
            // 服务项目ToolStripMenuItem
            // 
            this.服务项目ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.EditCodeHS;
            this.服务项目ToolStripMenuItem.Name = "服务项目ToolStripMenuItem";
            this.服务项目ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.服务项目ToolStripMenuItem.Text = "服务项目";
            this.服务项目ToolStripMenuItem.Click += new System.EventHandler(this.服务项目ToolStripMenuItem_Click);
            // 
            // 产品资料ToolStripMenuItem
            // 
            this.产品资料ToolStripMenuItem.Name = "产品资料ToolStripMenuItem";
            this.产品资料ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.产品资料ToolStripMenuItem.Text = "产品资料";
            this.产品资料ToolStripMenuItem.Click += new System.EventHandler(this.产品资料ToolStripMenuItem_Click);
            // 
            // 卡片资料ToolStripMenuItem
            // 
            this.卡片资料ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.clients;
            this.卡片资料ToolStripMenuItem.Name = "卡片资料ToolStripMenuItem";
            this.卡片资料ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.卡片资料ToolStripMenuItem.Text = "卡片资料";
            this.卡片资料ToolStripMenuItem.Click += new System.EventHandler(this.卡片资料ToolStripMenuItem_Click);
            // 
            // 员工资料ToolStripMenuItem
            // 
            this.员工资料ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.client8;
            this.员工资料ToolStripMenuItem.Name = "员工资料ToolStripMenuItem";
            this.员工资料ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.员工资料ToolStripMenuItem.Text = "员工资料";
            this.员工资料ToolStripMenuItem.Click += new System.EventHandler(this.员工资料ToolStripMenuItem_Click);
            // 
            // 提成设置ToolStripMenuItem
            // 
            this.提成设置ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.ImportXMLHS;
            this.提成设置ToolStripMenuItem.Name = "提成设置ToolStripMenuItem";
            this.提成设置ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.提成设置ToolStripMenuItem.Text = "提成设置";
            this.提成设置ToolStripMenuItem.Click += new System.EventHandler(this.提成设置ToolStripMenuItem_Click);
            // 
            // 优惠活动ToolStripMenuItem
            // 
            this.优惠活动ToolStripMenuItem.Name = "优惠活动ToolStripMenuItem";
            this.优惠活动ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.优惠活动ToolStripMenuItem.Text = "优惠活动";
            this.优惠活动ToolStripMenuItem.Click += new System.EventHandler(this.优惠活动ToolStripMenuItem_Click);
            // 
            // 系统管理ToolStripMenuItem
            // 
            this.系统管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作员管理ToolStripMenuItem,
            this.数据备份ToolStripMenuItem,
            this.数据恢复ToolStripMenuItem,
            this.数据清除ToolStripMenuItem,
            this.修改密码ToolStripMenuItem,
            this.打印设置ToolStripMenuItem,
            this.系统设置ToolStripMenuItem1});
            this.系统管理ToolStripMenuItem.Name = "系统管理ToolStripMenuItem";
            this.系统管理ToolStripMenuItem.Size = new System.Drawing.Size(65, 28);
            this.系统管理ToolStripMenuItem.Text = "系统管理";
            // 
            // 操作员管理ToolStripMenuItem
            // 
            this.操作员管理ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.client6;
            this.操作员管理ToolStripMenuItem.Name = "操作员管理ToolStripMenuItem";
            this.操作员管理ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.操作员管理ToolStripMenuItem.Text = "操作员管理";
            this.操作员管理ToolStripMenuItem.Click += new System.EventHandler(this.操作员管理ToolStripMenuItem_Click);
            // 
            // 数据备份ToolStripMenuItem
            // 
            this.数据备份ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.SaveAsWebPageHS;
            this.数据备份ToolStripMenuItem.Name = "数据备份ToolStripMenuItem";
            this.数据备份ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.数据备份ToolStripMenuItem.Text = "数据备份";
            this.数据备份ToolStripMenuItem.Click += new System.EventHandler(this.数据备份ToolStripMenuItem_Click);
            // 
            // 数据恢复ToolStripMenuItem
            // 
            this.数据恢复ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.MoveToFolderHS;
            this.数据恢复ToolStripMenuItem.Name = "数据恢复ToolStripMenuItem";
            this.数据恢复ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.数据恢复ToolStripMenuItem.Text = "数据恢复";
            this.数据恢复ToolStripMenuItem.Click += new System.EventHandler(this.数据恢复ToolStripMenuItem_Click);
            // 
            // 数据清除ToolStripMenuItem
            // 
            this.数据清除ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.PageUpHS;
            this.数据清除ToolStripMenuItem.Name = "数据清除ToolStripMenuItem";
            this.数据清除ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.数据清除ToolStripMenuItem.Text = "数据清除";
            this.数据清除ToolStripMenuItem.Click += new System.EventHandler(this.数据清除ToolStripMenuItem_Click);
            // 
            // 修改密码ToolStripMenuItem
            // 
            this.修改密码ToolStripMenuItem.Name = "修改密码ToolStripMenuItem";
            this.修改密码ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.修改密码ToolStripMenuItem.Text = "修改密码";
            this.修改密码ToolStripMenuItem.Click += new System.EventHandler(this.修改密码ToolStripMenuItem_Click);
            // 
            // 打印设置ToolStripMenuItem
            // 
            this.打印设置ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.FaxHS;
            this.打印设置ToolStripMenuItem.Name = "打印设置ToolStripMenuItem";
            this.打印设置ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.打印设置ToolStripMenuItem.Text = "打印设置";
            this.打印设置ToolStripMenuItem.Click += new System.EventHandler(this.打印设置ToolStripMenuItem_Click);
            // 
            // 系统设置ToolStripMenuItem1
            // 
            this.系统设置ToolStripMenuItem1.Name = "系统设置ToolStripMenuItem1";
            this.系统设置ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.系统设置ToolStripMenuItem1.Text = "系统设置";
            this.系统设置ToolStripMenuItem1.Click += new System.EventHandler(this.系统设置ToolStripMenuItem1_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.在线咨询ToolStripMenuItem,
            this.网站导航ToolStripMenuItem,
            this.在线教学ToolStripMenuItem,
            this.关于ToolStripMenuItem,
            this.系统工具ToolStripMenuItem,
            this.版数据导入ToolStripMenuItem,
            this.默认背景ToolStripMenuItem,
            this.在线升级ToolStripMenuItem,
            this.官方网站ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(41, 28);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 在线咨询ToolStripMenuItem
            // 
            this.在线咨询ToolStripMenuItem.Image = global::Cyribex.Properties.Resources._63_mb5ucom;
            this.在线咨询ToolStripMenuItem.Name = "在线咨询ToolStripMenuItem";
            this.在线咨询ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.在线咨询ToolStripMenuItem.Text = "在线咨询";
            this.在线咨询ToolStripMenuItem.Click += new System.EventHandler(this.在线咨询ToolStripMenuItem_Click);
            // 
            // 网站导航ToolStripMenuItem
            // 
            this.网站导航ToolStripMenuItem.Name = "网站导航ToolStripMenuItem";
            this.网站导航ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.网站导航ToolStripMenuItem.Text = "官方网站";
            this.网站导航ToolStripMenuItem.Visible = false;
            // 
            // 在线教学ToolStripMenuItem
            // 
            this.在线教学ToolStripMenuItem.Image = global::Cyribex.Properties.Resources.iChat;
            this.在线教学ToolStripMenuItem.Name = "在线教学ToolStripMenuItem";
            this.在线教学ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.在线教学ToolStripMenuItem.Text = "在线教学";
            this.在线教学ToolStripMenuItem.Click += new System.EventHandler(this.在线教学ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关于ToolStripMenuItem.Text = "关于我们";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // 系统工具ToolStripMenuItem
            // 
            this.系统工具ToolStripMenuItem.Name = "系统工具ToolStripMenuItem";
            this.系统工具ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.系统工具ToolStripMenuItem.Text = "系统工具";
            this.系统工具ToolStripMenuItem.Click += new System.EventHandler(this.系统工具ToolStripMenuItem_Click);
            // 
            // 版数据导入ToolStripMenuItem
            // 
            this.版数据导入ToolStripMenuItem.Name = "版数据导入ToolStripMenuItem";
            this.版数据导入ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.版数据导入ToolStripMenuItem.Text = "6.0版数据导入";
            this.版数据导入ToolStripMenuItem.Click += new System.EventHandler(this.版数据导入ToolStripMenuItem_Click);
            // 
            // 默认背景ToolStripMenuItem
            // 
            this.默认背景ToolStripMenuItem.Name = "默认背景ToolStripMenuItem";
            this.默认背景ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.默认背景ToolStripMenuItem.Text = "默认背景";
            this.默认背景ToolStripMenuItem.Click += new System.EventHandler(this.默认背景ToolStripMenuItem_Click);
            // 
            // 在线升级ToolStripMenuItem
            // 
            this.在线升级ToolStripMenuItem.Name = "在线升级ToolStripMenuItem";
            this.在线升级ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.在线升级ToolStripMenuItem.Text = "在线升级";
            this.在线升级ToolStripMenuItem.Click += new System.EventHandler(this.在线升级ToolStripMenuItem_Click);
            // 
            // 官方网站ToolStripMenuItem
            // 
            this.官方网站ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("官方网站ToolStripMenuItem.Image")));
            this.官方网站ToolStripMenuItem.Name = "官方网站ToolStripMenuItem";
            this.官方网站ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.官方网站ToolStripMenuItem.Text = "官方网站";
            this.官方网站ToolStripMenuItem.Click += new System.EventHandler(this.官方网站ToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnWebNav,
            this.btnFAQ,
            this.btnOnlineStudy,
            this.btnOnlineAsk,
            this.btnBusinessManage,
            this.btnCustomerManage,
            this.btnReport,
            this.toolStripSeparator1,
            this.toolStripSeparator3,
            this.btnEmployeeSaleMx,
            this.btnExpense,
            this.btnBirthdayWake,
            this.btnWorkAttendance,
            this.toolStripSeparator4,
            this.btnSendSMS,
            this.btnChangeMainImage,
            this.btnUdiskBackup,
            this.toolStripSeparator2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 32);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1016, 52);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnWebNav
            // 
            this.btnWebNav.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnWebNav.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnWebNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWebNav.Name = "btnWebNav";
            this.btnWebNav.Size = new System.Drawing.Size(69, 49);
            this.btnWebNav.Text = " 网站导航 ";
            this.btnWebNav.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnWebNav.Visible = false;
            // 
            // btnFAQ
            // 
            this.btnFAQ.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnFAQ.Image = global::Cyribex.Properties.Resources.help1;
            this.btnFAQ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFAQ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFAQ.Name = "btnFAQ";
            this.btnFAQ.Size = new System.Drawing.Size(63, 49);
            this.btnFAQ.Text = "常见问题 ";
            this.btnFAQ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFAQ.Click += new System.EventHandler(this.btnFAQ_Click);
            // 
            // btnOnlineStudy
            // 
            this.btnOnlineStudy.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnOnlineStudy.Image = global::Cyribex.Properties.Resources.iChat;
            this.btnOnlineStudy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOnlineStudy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOnlineStudy.Name = "btnOnlineStudy";
            this.btnOnlineStudy.Size = new System.Drawing.Size(69, 49);
            this.btnOnlineStudy.Text = " 视频教学 ";
            this.btnOnlineStudy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOnlineStudy.Click += new System.EventHandler(this.btnOnlineStudy_Click);
            // 
            // btnOnlineAsk
            // 
            this.btnOnlineAsk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnOnlineAsk.Image = global::Cyribex.Properties.Resources._63_mb5ucom;
            this.btnOnlineAsk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOnlineAsk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOnlineAsk.Name = "btnOnlineAsk";
            this.btnOnlineAsk.Size = new System.Drawing.Size(69, 49);
            this.btnOnlineAsk.Text = " 在线咨询 ";
            this.btnOnlineAsk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOnlineAsk.Click += new System.EventHandler(this.btnOnlineAsk_Click);
            // 
            // btnBusinessManage
            // 
            this.btnBusinessManage.Image = ((System.Drawing.Image)(resources.GetObject("btnBusinessManage.Image")));
            this.btnBusinessManage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBusinessManage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBusinessManage.Name = "btnBusinessManage";
            this.btnBusinessManage.Size = new System.Drawing.Size(69, 49);
            this.btnBusinessManage.Text = " 前台收银 ";
            this.btnBusinessManage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBusinessManage.Click += new System.EventHandler(this.btnBusinessManage_Click);
            // 
            // btnCustomerManage
            // 
            this.btnCustomerManage.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomerManage.Image")));
            this.btnCustomerManage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCustomerManage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCustomerManage.Name = "btnCustomerManage";
            this.btnCustomerManage.Size = new System.Drawing.Size(69, 49);
            this.btnCustomerManage.Text = " 顾客管理 ";
            this.btnCustomerManage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCustomerManage.Click += new System.EventHandler(this.btnCustomerManage_Click);
            // 
            // btnReport
            // 
            this.btnReport.Image = ((System.Drawing.Image)(resources.GetObject("btnReport.Image")));
            this.btnReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(69, 49);
            this.btnReport.Text = " 报表中心 ";
            this.btnReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 52);
            // 
            // btnEmployeeSaleMx
            // 
            this.btnEmployeeSaleMx.Image = ((System.Drawing.Image)(resources.GetObject("btnEmployeeSaleMx.Image")));
            this.btnEmployeeSaleMx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEmployeeSaleMx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEmployeeSaleMx.Name = "btnEmployeeSaleMx";
            this.btnEmployeeSaleMx.Size = new System.Drawing.Size(81, 49);
            this.btnEmployeeSaleMx.Text = "员工业绩明细";
            this.btnEmployeeSaleMx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEmployeeSaleMx.Click += new System.EventHandler(this.btnEmployeeSaleMx_Click);
            // 
            // btnExpense
            // 
            this.btnExpense.Image = ((System.Drawing.Image)(resources.GetObject("btnExpense.Image")));
            this.btnExpense.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExpense.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExpense.Name = "btnExpense";
            this.btnExpense.Size = new System.Drawing.Size(69, 49);
            this.btnExpense.Text = " 收支管理 ";
            this.btnExpense.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExpense.Click += new System.EventHandler(this.btnExpense_Click);
            // 
            // btnBirthdayWake
            // 
            this.btnBirthdayWake.Image = global::Cyribex.Properties.Resources.calendar;
            this.btnBirthdayWake.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBirthdayWake.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBirthdayWake.Name = "btnBirthdayWake";
            this.btnBirthdayWake.Size = new System.Drawing.Size(69, 49);
            this.btnBirthdayWake.Text = " 生日提醒 ";
            this.btnBirthdayWake.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBirthdayWake.Click += new System.EventHandler(this.buttonBirthdayWake_Click);
            // 
            // btnWorkAttendance
            // 
            this.btnWorkAttendance.Image = global::Cyribex.Properties.Resources.clock;
            this.btnWorkAttendance.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnWorkAttendance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWorkAttendance.Name = "btnWorkAttendance";
            this.btnWorkAttendance.Size = new System.Drawing.Size(57, 49);
            this.btnWorkAttendance.Text = "员工考勤";
            this.btnWorkAttendance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnWorkAttendance.Click += new System.EventHandler(this.btnWorkAttendance_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 52);
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Image = global::Cyribex.Properties.Resources.Smartphone;
            this.btnSendSMS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSendSMS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new System.Drawing.Size(57, 49);
            this.btnSendSMS.Text = "发送短信";
            this.btnSendSMS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click);
            // 
            // btnChangeMainImage
            // 
            this.btnChangeMainImage.Image = global::Cyribex.Properties.Resources.refresh;
            this.btnChangeMainImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChangeMainImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeMainImage.Name = "btnChangeMainImage";
            this.btnChangeMainImage.Size = new System.Drawing.Size(69, 49);
            this.btnChangeMainImage.Text = " 背景更换 ";
            this.btnChangeMainImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnChangeMainImage.Click += new System.EventHandler(this.btnChangeMainImage_Click);
            // 
            // btnUdiskBackup
            // 
            this.btnUdiskBackup.Image = global::Cyribex.Properties.Resources.USB;
            this.btnUdiskBackup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUdiskBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUdiskBackup.Name = "btnUdiskBackup";
            this.btnUdiskBackup.Size = new System.Drawing.Size(63, 49);
            this.btnUdiskBackup.Text = " U盘备份 ";
            this.btnUdiskBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUdiskBackup.Click += new System.EventHandler(this.btnUdiskBackup_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 52);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // mdiManager1
            // 
            this.mdiManager1.BackgroundImage = global::Cyribex.Properties.Resources.main;
            this.mdiManager1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mdiManager1.Location = new System.Drawing.Point(0, 84);
            this.mdiManager1.Name = "mdiManager1";
            this.mdiManager1.Size = new System.Drawing.Size(1016, 657);
            this.mdiManager1.TabIndex = 8;
            this.mdiManager1.TabStop = false;
            this.mdiManager1.Text = "mdiManager1";
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.loadingCircle1.Color = System.Drawing.Color.Peru;
            this.loadingCircle1.InnerCircleRadius = 8;
            this.loadingCircle1.Location = new System.Drawing.Point(709, 35);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 24;
            this.loadingCircle1.OuterCircleRadius = 9;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(49, 43);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.StylePreset = Cyribex.ComponentLibrary.LoadingCircle.StylePresets.IE7;
            this.loadingCircle1.TabIndex = 7;
            this.loadingCircle1.Text = "loadingCircle1";
            this.loadingCircle1.Visible = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.mdiManager1);
            this.Controls.Add(this.loadingCircle1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "E助理美容美发管理系统 7.5 ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 前台收银ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 单据管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顾客管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 员工管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 员工提成明细ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 短信管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 短信设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发送短信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 短信模板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBaseInfo;
        private System.Windows.Forms.ToolStripMenuItem 服务项目ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品资料ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 卡片资料ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 员工资料ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 提成设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 操作员管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据备份ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据恢复ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据清除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改密码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 在线咨询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 网站导航ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 在线教学ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnWebNav;
        private System.Windows.Forms.ToolStripButton btnOnlineStudy;
        private System.Windows.Forms.ToolStripButton btnOnlineAsk;
        private System.Windows.Forms.ToolStripButton btnBirthdayWake;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnChangeMainImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 考勤明细ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnBusinessManage;
        private System.Windows.Forms.ToolStripButton btnUdiskBackup;
        private System.Windows.Forms.ToolStripButton btnWorkAttendance;
        private System.Windows.Forms.ToolStripButton btnSendSMS;
        private System.Windows.Forms.ToolStripButton btnFAQ;
        private Cyribex.ComponentLibrary.LoadingCircle loadingCircle1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem 版数据导入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 优惠活动ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 在线升级ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 进销存管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品进货ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品领用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品损耗ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 库存查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品调入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品调出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品退货ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem1;
        private Cyribex.MdiFormLibrary.MdiManager mdiManager1;
        private System.Windows.Forms.ToolStripButton btnCustomerManage;
        private System.Windows.Forms.ToolStripButton btnReport;
        private System.Windows.Forms.ToolStripButton btnEmployeeSaleMx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 查看单据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 生日提醒ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnExpense;
        private System.Windows.Forms.ToolStripMenuItem 顾客管理ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 产品出入库明细ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 收支明细ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 官方网站ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 默认背景ToolStripMenuItem;
    }
}
