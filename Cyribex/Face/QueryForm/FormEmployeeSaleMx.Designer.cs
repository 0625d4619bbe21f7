namespace Cyribex.Face.QueryForm
{
    public partial class FormEmployeeSaleMx
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton btnPrintNote;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabBusinessList;
        private Cyribex.ControlLibrary.TreeQueryControl DgvBusiness;
        private System.Windows.Forms.TabPage tabSaleTechnic;
        private Cyribex.ControlLibrary.TreeQueryControl DgvSaleTechnic;
        private System.Windows.Forms.TabPage tabSaleProduct;
        private Cyribex.ControlLibrary.TreeQueryControl DgvSaleProduct;
        private System.Windows.Forms.TabPage tabSaleCard;
        private Cyribex.ControlLibrary.TreeQueryControl DgvSaleCard;
        private System.Windows.Forms.ImageList imageList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmployeeSaleMx));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnPrintNote = new System.Windows.Forms.ToolStripButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabBusinessList = new System.Windows.Forms.TabPage();
            this.DgvBusiness = new Cyribex.ControlLibrary.TreeQueryControl();
            this.tabSaleTechnic = new System.Windows.Forms.TabPage();
            this.DgvSaleTechnic = new Cyribex.ControlLibrary.TreeQueryControl();
            this.tabSaleProduct = new System.Windows.Forms.TabPage();
            this.DgvSaleProduct = new Cyribex.ControlLibrary.TreeQueryControl();
            this.tabSaleCard = new System.Windows.Forms.TabPage();
            this.DgvSaleCard = new Cyribex.ControlLibrary.TreeQueryControl();
            this.toolStrip1.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabBusinessList.SuspendLayout();
            this.tabSaleTechnic.SuspendLayout();
            this.tabSaleProduct.SuspendLayout();
            this.tabSaleCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnView,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.btnPrintNote});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(982, 35);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnView
            // 
            this.btnView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(101, 32);
            this.btnView.Text = " 单据查看 ";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(185, 32);
            this.toolStripLabel1.Text = "点击选项卡查看不同类型单据明细";
            // 
            // btnPrintNote
            // 
            this.btnPrintNote.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnPrintNote.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintNote.Image")));
            this.btnPrintNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintNote.Name = "btnPrintNote";
            this.btnPrintNote.Size = new System.Drawing.Size(103, 32);
            this.btnPrintNote.Text = " 打印对账单据";
            this.btnPrintNote.Click += new System.EventHandler(this.btnPrintNote_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ActualSizeHS.png");
            this.imageList1.Images.SetKeyName(1, "graphhs.png");
            this.imageList1.Images.SetKeyName(2, "HTMLSubmitHS.png");
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabBusinessList);
            this.customTabControl1.Controls.Add(this.tabSaleTechnic);
            this.customTabControl1.Controls.Add(this.tabSaleProduct);
            this.customTabControl1.Controls.Add(this.tabSaleCard);
            this.customTabControl1.DisplayStyle = System.Windows.Forms.TabStyle.Angled;
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.customTabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl1.DisplayStyleProvider.FocusTrack = false;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.customTabControl1.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl1.DisplayStyleProvider.Overlap = 7;
            this.customTabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(7, 3);
            this.customTabControl1.DisplayStyleProvider.Radius = 10;
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ImageList = this.imageList1;
            this.customTabControl1.Location = new System.Drawing.Point(0, 35);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(982, 472);
            this.customTabControl1.TabIndex = 3;
            this.customTabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.customTabControl1_Selected);
            // 
            // tabBusinessList
            // 
            this.tabBusinessList.Controls.Add(this.DgvBusiness);
            this.tabBusinessList.ImageKey = "HTMLSubmitHS.png";
            this.tabBusinessList.Location = new System.Drawing.Point(4, 24);
            this.tabBusinessList.Name = "tabBusinessList";
            this.tabBusinessList.Padding = new System.Windows.Forms.Padding(3);
            this.tabBusinessList.Size = new System.Drawing.Size(974, 444);
            this.tabBusinessList.TabIndex = 0;
            this.tabBusinessList.Text = " 总业绩";
            this.tabBusinessList.UseVisualStyleBackColor = true;
            // 
            // DgvBusiness
            // 
            this.DgvBusiness.DefaultCondition = ((System.Collections.Generic.List<Cyribex.Common.SqlCondition>)(resources.GetObject("DgvBusiness.DefaultCondition")));
            this.DgvBusiness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvBusiness.GroupName = "EmployeeName";
            this.DgvBusiness.Location = new System.Drawing.Point(3, 3);
            this.DgvBusiness.Name = "DgvBusiness";
            this.DgvBusiness.QueryFieldIndex = 3;
            this.DgvBusiness.SalonName = true;
            this.DgvBusiness.SelectDataName = "DeductMx";
            this.DgvBusiness.Size = new System.Drawing.Size(968, 438);
            this.DgvBusiness.SumColumns = "ITotal,DeductMoney";
            this.DgvBusiness.TabIndex = 1;
            this.DgvBusiness.XmlFileName = "EmployeeSaleList.xml";
            // 
            // tabSaleTechnic
            // 
            this.tabSaleTechnic.Controls.Add(this.DgvSaleTechnic);
            this.tabSaleTechnic.ImageKey = "HTMLSubmitHS.png";
            this.tabSaleTechnic.Location = new System.Drawing.Point(4, 24);
            this.tabSaleTechnic.Name = "tabSaleTechnic";
            this.tabSaleTechnic.Padding = new System.Windows.Forms.Padding(3);
            this.tabSaleTechnic.Size = new System.Drawing.Size(974, 444);
            this.tabSaleTechnic.TabIndex = 1;
            this.tabSaleTechnic.Text = "劳动业绩";
            this.tabSaleTechnic.UseVisualStyleBackColor = true;
            // 
            // DgvSaleTechnic
            // 
            this.DgvSaleTechnic.DefaultCondition = ((System.Collections.Generic.List<Cyribex.Common.SqlCondition>)(resources.GetObject("DgvSaleTechnic.DefaultCondition")));
            this.DgvSaleTechnic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvSaleTechnic.GroupName = "EmployeeName";
            this.DgvSaleTechnic.Location = new System.Drawing.Point(3, 3);
            this.DgvSaleTechnic.Name = "DgvSaleTechnic";
            this.DgvSaleTechnic.QueryFieldIndex = 2;
            this.DgvSaleTechnic.SalonName = true;
            this.DgvSaleTechnic.SelectDataName = "EmployeeTechnicMx";
            this.DgvSaleTechnic.Size = new System.Drawing.Size(968, 438);
            this.DgvSaleTechnic.SumColumns = "ITotal,DeductMoney";
            this.DgvSaleTechnic.TabIndex = 2;
            this.DgvSaleTechnic.XmlFileName = "EmployeeSaleList.xml";
            // 
            // tabSaleProduct
            // 
            this.tabSaleProduct.Controls.Add(this.DgvSaleProduct);
            this.tabSaleProduct.ImageKey = "HTMLSubmitHS.png";
            this.tabSaleProduct.Location = new System.Drawing.Point(4, 24);
            this.tabSaleProduct.Name = "tabSaleProduct";
            this.tabSaleProduct.Size = new System.Drawing.Size(974, 444);
            this.tabSaleProduct.TabIndex = 2;
            this.tabSaleProduct.Text = "外卖业绩";
            this.tabSaleProduct.UseVisualStyleBackColor = true;
            // 
            // DgvSaleProduct
            // 
            this.DgvSaleProduct.DefaultCondition = ((System.Collections.Generic.List<Cyribex.Common.SqlCondition>)(resources.GetObject("DgvSaleProduct.DefaultCondition")));
            this.DgvSaleProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvSaleProduct.GroupName = "EmployeeName";
            this.DgvSaleProduct.Location = new System.Drawing.Point(0, 0);
            this.DgvSaleProduct.Name = "DgvSaleProduct";
            this.DgvSaleProduct.QueryFieldIndex = 2;
            this.DgvSaleProduct.SalonName = true;
            this.DgvSaleProduct.SelectDataName = "EmployeeProductMx";
            this.DgvSaleProduct.Size = new System.Drawing.Size(974, 444);
            this.DgvSaleProduct.SumColumns = "ITotal,DeductMoney";
            this.DgvSaleProduct.TabIndex = 3;
            this.DgvSaleProduct.XmlFileName = "EmployeeSaleList.xml";
            // 
            // tabSaleCard
            // 
            this.tabSaleCard.Controls.Add(this.DgvSaleCard);
            this.tabSaleCard.ImageKey = "HTMLSubmitHS.png";
            this.tabSaleCard.Location = new System.Drawing.Point(4, 24);
            this.tabSaleCard.Name = "tabSaleCard";
            this.tabSaleCard.Size = new System.Drawing.Size(974, 444);
            this.tabSaleCard.TabIndex = 3;
            this.tabSaleCard.Text = "卖卡业绩";
            this.tabSaleCard.UseVisualStyleBackColor = true;
            // 
            // DgvSaleCard
            // 
            this.DgvSaleCard.DefaultCondition = ((System.Collections.Generic.List<Cyribex.Common.SqlCondition>)(resources.GetObject("DgvSaleCard.DefaultCondition")));
            this.DgvSaleCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvSaleCard.GroupName = "EmployeeName";
            this.DgvSaleCard.Location = new System.Drawing.Point(0, 0);
            this.DgvSaleCard.Name = "DgvSaleCard";
            this.DgvSaleCard.QueryFieldIndex = 2;
            this.DgvSaleCard.SalonName = true;
            this.DgvSaleCard.SelectDataName = "EmployeeCardMx";
            this.DgvSaleCard.Size = new System.Drawing.Size(974, 444);
            this.DgvSaleCard.SumColumns = "ITotal,DeductMoney";
            this.DgvSaleCard.TabIndex = 3;
            this.DgvSaleCard.XmlFileName = "EmployeeSaleList.xml";
            // 
            // FormEmployeeSaleMx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 507);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEmployeeSaleMx";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "员工业绩明细";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.customTabControl1.ResumeLayout(false);
            this.tabBusinessList.ResumeLayout(false);
            this.tabSaleTechnic.ResumeLayout(false);
            this.tabSaleProduct.ResumeLayout(false);
            this.tabSaleCard.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
