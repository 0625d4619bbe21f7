/*
 * Builds the main window: it applies the current user's rights and the run mode to the menus and
 * toolbar, restores the saved background picture, and labels the title with the mode. Most menu
 * items and toolbar buttons open a modal dialog. The till, customer and report screens instead
 * open as children inside mdiManager1. Several base-data dialogs raise RefreshDataEvent, and
 * RefreshBusinessData forwards it to an open till screen so that screen can reload. On close, an
 * exit backup runs for the configured mode and any newly chosen background path is saved. A U-disk
 * backup runs on a BackgroundWorker while a spinner shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cyribex.Common;
using Cyribex.Face.BaseInfo.Card;
using Cyribex.Face.BaseInfo.Technic;
using Cyribex.Face.Business;
using Cyribex.Face.QueryForm;
using Cyribex.Face.BaseInfo.Employee;
using Cyribex.Face.Expense;
using Cyribex.Face.Help;
using Cyribex.Model;
using Cyribex.BLL;
using Cyribex.Face.BaseInfo.Customer;
using Cyribex.Face.Report;
using System.Data.SqlClient;
using System.IO;
using Cyribex.Face.BaseInfo.Deduct;
using Cyribex.Face.SysManage;
using Cyribex.Face.SMS;
using Cyribex.Face.BaseInfo.Product;
using Cyribex.Face.Stock;
using Cyribex.Face.BaseInfo.Promotion;
using Cyribex.MdiFormLibrary;

namespace Cyribex.Face
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Path of a background picture the user chose in this session; empty means nothing new to
        /// save when the form closes.
        /// </summary>
        string pic = "";
        /// <summary>
        /// Result of the last U-disk backup, written on the worker thread and read in the
        /// completion handler.
        /// </summary>
        bool isBak = false;
        private System.ComponentModel.BackgroundWorker worker;

        /// <summary>
        /// InitializeComponent must run first, because the three later calls change controls and
        /// the title text that it creates.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            SetMenuRights(); //设置菜单对应权限
            GetBackground();
            DisplaySet();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The raw "Mode" value is compared exactly, so only the string "Net" takes the network
            // branch and any other value, including empty, runs the standalone exit backup.
            string Mode = Common.ConfigHelper.GetConfiguration("Mode");
            if (Mode == "Net")
            {
                DBUtility.AccessHelper.OleDbHelper.ExitBackup();
            }
            else
            {
                DataManage.ExitBak();
            }

            // Runs after the exit backup, so the chosen background is stored even when no dialog
            // was ever opened.
            SaveBackground();
        }

        private void btnChangeMainImage_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog result is ignored here; the image is loaded in the FileOk handler,
                // which fires only when the user confirms a file that matches the BMP/JPG/GIF
                // filter.
                openFileDialog1.ShowDialog();
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Image.FromFile keeps the file open while the image is in use, so the picture it
                // replaces is disposed.
                Image old = mdiManager1.BackgroundImage;
                mdiManager1.BackgroundImage = Image.FromFile(openFileDialog1.FileName);
                if (old != null) old.Dispose();
                // Set only after the load succeeds, so a file that fails to load leaves both the
                // current picture and the saved path unchanged.
                pic = openFileDialog1.FileName;
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// 显示设置 
        /// </summary>
        private void DisplaySet()
        {
            // Appends a mode suffix to the title that InitializeComponent set, so this must run
            // once and after it.
            bool isNet = ConfigHelper.NetMode();
            if (!isNet)
            {
                Text = Text + "(单机模式)";
            }
            else
            {
                Text = Text + "(网络模式)"; 
            }
        }

        /// <summary>
        /// 获取背景
        /// </summary>
        private void GetBackground()
        {
            // An empty value or a missing file keeps the picture set in the designer. A path
            // loaded here is not copied into pic, so closing does not write it back unless the
            // user picks another.
            string backGroundPath = ConfigHelper.GetConfiguration("背景图片");
            if (backGroundPath != "" && File.Exists(backGroundPath))
            {
                mdiManager1.BackgroundImage = Image.FromFile(backGroundPath);
            }
        }

        /// <summary>
        /// 保存背景
        /// </summary>
        private void SaveBackground()
        {
            // Writes the "背景图片" setting only when a picture was chosen this session, so the value
            // read at the next start stays as it was otherwise.
            if (pic != "")
            {
                string path = ConfigHelper.ConfigPath();
                ConfigHelper.SetConfiguration("背景图片", pic , path);
            }
        }

        /// <summary>
        /// 设置权限
        /// </summary>
        private void SetMenuRights()
        {
            // Rights are a list of item captions to switch off, split on both the ASCII comma and
            // the full-width comma, with empty entries dropped. For example, "单据管理，发送短信" gives two
            // entries: the 单据管理 menu item and both the 发送短信 menu item and toolbar button are
            // disabled.
            string UserRights = Cyribex.BLL.UserManage.CurrentUser.UserRights;
            string[] strs = UserRights.Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
            // Only the second-level items under each top menu are compared; the top menus
            // themselves are never disabled.
            foreach (ToolStripMenuItem item in menuStrip1.Items)
            {
                foreach (ToolStripMenuItem subMenu in item.DropDownItems)
                {
                    foreach (var m in strs)
                    {
                        // Menu captions are compared untrimmed, so an entry must match the caption
                        // exactly.
                        if (subMenu.Text == m)
                        {
                            subMenu.Enabled = false;
                        }
                    }
                }
            }

            foreach (ToolStripItem tsItem in toolStrip1.Items)
            {
                foreach (var m in strs)
                {
                    // Toolbar captions carry padding spaces (" 前台收银 "), so they are trimmed before
                    // comparing. The same entry can therefore disable both a menu item and a
                    // toolbar button.
                    if (tsItem.Text.Trim() == m)
                    {
                        tsItem.Enabled = false;
                    }
                }
            }

            //网络模式下不显示菜单
            bool isNet = ConfigHelper.NetMode();
            if (isNet)
            {
                // Hides the local backup, restore, U-disk backup and data-clear commands in
                // network mode. The manager check below comes after this so it can show data clear
                // again.
                数据恢复ToolStripMenuItem.Visible = false;
                数据备份ToolStripMenuItem.Visible = false;
                btnUdiskBackup.Visible = false;
                数据清除ToolStripMenuItem.Visible = false;
            }

            //管理员账号始终显示数据清除菜单
            if (Cyribex.BLL.UserManage.CurrentUser.Manage)
            {
                数据清除ToolStripMenuItem.Visible = true;
            }

        }

        /// <summary>
        /// Handler for RefreshDataEvent on the base-data dialogs. It looks for the first hosted
        /// child named "FormBusinessManage" and passes it the sender's text. If no till screen is
        /// open, nothing happens.
        /// </summary>
        private void RefreshBusinessData(object sender, EventArgs e)
        {
            for (int i = 0; i < mdiManager1.Content.Controls.Count; i++)
            {
                BaseForm serviceManage = (BaseForm)mdiManager1.Content.Controls[i];
                if (serviceManage.Name == "FormBusinessManage")
                {
                    serviceManage.RefreshData(sender.ToString());
                    // Stops after the first match, so only one till screen is refreshed.
                    return;
                }
            }
        }

        #region 基础资料
        private void 服务项目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormTechnicView technicView = new FormTechnicView();
            // The subscription lets changes made in this modal dialog reach an open till screen
            // while the dialog is still up.
            technicView.RefreshDataEvent += new EventHandler(RefreshBusinessData);
            technicView.ShowDialog();
        }
        private void 产品资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormProductView productManage = new FormProductView();
            productManage.RefreshDataEvent += new EventHandler(RefreshBusinessData);
            productManage.ShowDialog();
        }
        private void 卡片资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCardView cardManage = new FormCardView();
            // Unlike the neighbouring base-data dialogs, no refresh handler is attached here.
            cardManage.ShowDialog();
        }
        private void 员工资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormEmployeeView employeeManage = new FormEmployeeView();
            employeeManage.RefreshDataEvent += new EventHandler(RefreshBusinessData);
            employeeManage.ShowDialog();
        }
        private void 提成设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDeductView deductSet = new FormDeductView();
            deductSet.RefreshDataEvent += new EventHandler(RefreshBusinessData);
            deductSet.ShowDialog();
        }
        #endregion

        #region 短信管理
        private void 短信设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManageSMS manageSMS = new FormManageSMS();
            manageSMS.ShowDialog();
        }

        private void 短信发送ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormSendSMS sendSMS= new FormSendSMS();
            sendSMS.ShowDialog();
        }

        private void 短信模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormSMSView smsView = new FormSMSView();
            smsView.ShowDialog();
        }
        #endregion

        private void 前台收银ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item and its Alt+Q shortcut reuse the toolbar handler, so both open the
            // till screen the same way.
            btnBusinessManage_Click(sender, e);
        }

        private void 单据管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormBusinessView businessView = new FormBusinessView();
            businessView.ShowDialog();
        }

        private void 操作员管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormUserView userView = new FormUserView();
            userView.ShowDialog();
        }

        private void 数据备份ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDataBackup DataBackupView = new FormDataBackup();
            DataBackupView.ShowDialog();
        }

        private void 数据恢复ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDataRecover DataRecoverView = new FormDataRecover();
            DataRecoverView.ShowDialog();
        }

        private void 数据清除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Face.SysManage.FormDataClear DataClearView = new Face.SysManage.FormDataClear();
            DataClearView.ShowDialog();
        }

        private void 修改密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Face.SysManage.FormChangeUserPassword changePassword = new Face.SysManage.FormChangeUserPassword();
            changePassword.ShowDialog();
        }

        private void 打印设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrintSet printSetView = new FormPrintSet();
            printSetView.ShowDialog();
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout aboutView = new FormAbout();
            aboutView.ShowDialog();
        }

        private void btnOnlineAsk_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start hands the URI to whatever program is registered for its scheme;
                // any failure, such as a missing handler, shows the message instead.
                System.Diagnostics.Process.Start("tencent://Message/?menu=yes&exe=&uin=100000001");
            }
            catch
            {
                MessageBox.Show("需要安装QQ! ");
            }
        }

        private void 在线咨询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("tencent://Message/?menu=yes&exe=&uin=100000002");
            }
            catch
            {
                MessageBox.Show("需要安装QQ! ");
            }
        }

        private void buttonBirthdayWake_Click(object sender, EventArgs e)
        {
            FormBirthdayWake wake = new FormBirthdayWake();
            wake.ShowDialog();
        }

        private void btnOnlineStudy_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the page in the default browser; any exception, not only a network fault,
                // leads to the same message.
                System.Diagnostics.Process.Start("http://www.salon-vendor.example/OnlineTeach.htm");
            }
            catch
            {
                MessageBox.Show("没有连接网络! ");
            }
        }

        private void 在线教学ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.salon-vendor.example/OnlineTeach.htm");
            }
            catch
            {
                MessageBox.Show("没有连接网络! ");
            }
        }

        private void btnBusinessManage_Click(object sender, EventArgs e)
        {
             // The till screen is hosted in mdiManager1 as a non-modal child rather than shown as
             // a dialog, and a new instance is built on each click.
             FormBusinessManage businessManage = new FormBusinessManage(new Model.UserManage());
             this.mdiManager1.AddForm(businessManage);
        }

        private void btnWorkAttendance_Click(object sender, EventArgs e)
        {
            // Attendance is a two-step flow: the entry form opens only when the selection dialog
            // returns OK, and it takes the selected WorkOrder, WorkState and WorkTime.
            FormWorkOrderSelect workOrderSelect = new FormWorkOrderSelect();
            DialogResult result = workOrderSelect.ShowDialog();
            if (result == DialogResult.OK)
            {
                var workAttend = new FormWorkAttendance(workOrderSelect.WorkOrder, workOrderSelect.WorkState, workOrderSelect.WorkTime);
                workAttend.ShowDialog();
            }
        }

        #region U盘备份
        private void CreateWorker()
        {
            // A new BackgroundWorker is built for each backup click and replaces the one held in
            // the field.
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
        }

        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a pool thread. An exception thrown by UdiskBak ends up in e.Error of the
            // completion handler and leaves isBak as it was.
            isBak = DataManage.UdiskBak();
        }

        private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread because the worker was started from it. The spinner is
            // hidden whether the backup succeeded, failed or threw; a failure is told.
            loadingCircle1.Active = false;
            loadingCircle1.Visible = false;
            if (e.Error != null || !isBak)
            {
                MessageBox.Show(" U盘备份失败！" + (e.Error != null ? e.Error.Message : ""));
            }
        }

        private void btnUdiskBackup_Click(object sender, EventArgs e)
        {
            CreateWorker();
            // The spinner is started before the worker so it shows for the whole backup; the
            // completion handler hides it again.
            loadingCircle1.Active = true;
            loadingCircle1.Visible = true;
            // Returns at once, leaving the UI responsive while DataManage.UdiskBak runs in the
            // background.
            worker.RunWorkerAsync();
        }
        #endregion

        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            // Same dialog the 发送短信 menu item opens.
            FormSendSMS sendSMS = new FormSendSMS();
            sendSMS.ShowDialog();
        }

        private void btnFAQ_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.salon-vendor.example/OnlineHelp.htm");
            }
            catch
            {
                MessageBox.Show("没有连接网络! ");
            }
        }

        private void 版数据导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDataInto formDataInto = new FormDataInto();
            formDataInto.ShowDialog();
        }

        private void 库存管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Face.Stock.FormStockManage formStockManage = new Stock.FormStockManage();
            formStockManage.ShowDialog();
        }

        private void 产品进货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Face.Stock.FormPurchase formPurchase = new Stock.FormPurchase();
            formPurchase.ShowDialog();
        }

        private void 产品退货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Face.Stock.FormProductRefund formProductRefund = new FormProductRefund();
            formProductRefund.ShowDialog();
        }

        private void 产品领用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Face.Stock.FormProductDraw formProductDraw = new FormProductDraw();
            formProductDraw.ShowDialog();
        }

        private void 优惠活动ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPromotion formPromotion = new FormPromotion();
            formPromotion.ShowDialog();
        }

        private void btnCustomerManage_Click(object sender, EventArgs e)
        {
            FormCustomerManage customerManage = new FormCustomerManage();
            // Hosted in mdiManager1 like the till screen; the 顾客管理 menu item calls this handler
            // too.
            this.mdiManager1.AddForm(customerManage);
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            FormReportManage reportManage = new FormReportManage();
            // The report centre is also a hosted child, not a modal dialog.
            this.mdiManager1.AddForm(reportManage);
        }

        private void btnEmployeeSaleMx_Click(object sender, EventArgs e)
        {
            FormEmployeeSaleMx employeeSaleMx = new FormEmployeeSaleMx();
            // Shared with the 员工业绩明细 menu item, which calls this handler.
            employeeSaleMx.ShowDialog();
        }

        private void 查看单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormBusinessMx businessMx = new FormBusinessMx();
            businessMx.ShowDialog();
        }

        private void 产品调入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormStockCallIn stockCallIn = new FormStockCallIn();
            stockCallIn.ShowDialog();
        }

        private void 产品损耗ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormProductLoss productLoss = new FormProductLoss();
            productLoss.ShowDialog();
        }

        private void 产品调出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormStockCallOut stockCallOut = new FormStockCallOut();
            stockCallOut.ShowDialog();
        }

        private void 库存查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormStockQuery stockQuery = new FormStockQuery();
            stockQuery.ShowDialog();
        }

        private void 产品出入库明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormStockMx stockMx = new FormStockMx();
            stockMx.ShowDialog();
        }

        private void btnExpense_Click(object sender, EventArgs e)
        {
            FormExpenseInfo info = new FormExpenseInfo();
            info.ShowDialog();
        }

        private void 收支明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormExpenseMx expenseMx = new FormExpenseMx();
            expenseMx.ShowDialog();
        }

        private void 生日提醒ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to the toolbar handler so the menu item and button open the same dialog.
            buttonBirthdayWake_Click(sender, e);
        }

        private void 顾客管理ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnCustomerManage_Click(sender, e);
        }

        private void 考勤明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormWorkAttendanceMx workAttendanceMx = new FormWorkAttendanceMx();
            workAttendanceMx.ShowDialog();
        }

        private void 员工提成明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu caption reads 员工业绩明细, and the item reuses the toolbar handler.
            btnEmployeeSaleMx_Click(sender, e);
        }

        private void 官方网站ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.salon-vendor.example");
            }
            catch
            {
                MessageBox.Show("没有连接网络! ");
            }
        }

        private void 在线升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 系统设置ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FormSystemSettings systemSettings = new FormSystemSettings();
            systemSettings.ShowDialog();
        }

        private void 系统工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The system tool opens only when the verification dialog returns OK; any other result
            // does nothing.
            FormVerify verify = new FormVerify();
            DialogResult rel = verify.ShowDialog();
            if (rel == DialogResult.OK)
            {
                FormSystemTool systemTool = new FormSystemTool();
                systemTool.ShowDialog();
            }
        }

        private void 默认背景ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the stored path but leaves the picture now on screen. At the next start
            // GetBackground finds an empty value and keeps the designer's default picture.
            string path = ConfigHelper.ConfigPath();
            ConfigHelper.SetConfiguration("背景图片", "", path);
            // A picture chosen earlier in this session is forgotten, so closing does not store it again.
            pic = "";
        }

       
    }
}
