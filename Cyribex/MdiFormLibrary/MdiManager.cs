/*
 * Tabbed host for child forms. Each added BaseForm is embedded borderless in the Content panel and
 * paired with a TabForm in TabForms. It also gets an item in the list button's context menu, and
 * the tab and the item share one running FormId. The control paints its own tab strip across the
 * top TabHeight + LineBreakHeight pixels, with mini buttons for list, previous, next and close at
 * the strip's right end. The active tab is not stored; it is found each time by scanning for the
 * first TabForm whose IsActive is set. Most switches run the same sequence: clear the active
 * flags, uncheck the menu items, check the target's item, activate its TabForm, repaint.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace Cyribex.MdiFormLibrary
{
	public class MdiManager:System.Windows.Forms.Control		
	{	
		/// <summary>
		/// Tabs start this many pixels from the left of the strip; DrawTabs advances from here by
		/// each tab's width.
		/// </summary>
		const int LEFT_PADDING = 10;               // Left hand side spacing of first visible TabForm

		private System.Windows.Forms.Panel m_Content;

		private ButtonMini butPrevious;
		private ButtonMini butNext;
		private ButtonMini butClose;
		private ButtonMini butMdiList;
		private System.Windows.Forms.ContextMenu ctxMenu;
		private MenuItemEx mnuCloseAll;
		private MenuItemEx mnuBreak;
		
		private bool m_WarnBeforeChildClose = false;
		/// <summary>
		/// Height of the band below the tabs. Together with m_TabHeight it sets where the content
		/// panel begins: 23 + 2 = 25 by default.
		/// </summary>
		private int m_LineBreakHeight = 2;		
		
		private System.Drawing.Color m_FrameBackColor = System.Drawing.Color.WhiteSmoke;
		private bool m_UseColorGradient = false;
		private System.Drawing.Color m_TabBorderColor = System.Drawing.SystemColors.Control;
		private bool m_AllowCloseWhenDbClick = true;

		/// <summary>
		/// Mdi 子窗体背景颜色
		/// </summary>
		private System.Drawing.Color m_TabColor = System.Drawing.SystemColors.Control;
		private TabFormCollection m_TabForms = null;
		private int m_TabHeight = 23;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Next FormId to hand out. It grows with each added form and is reset to 0 once no tabs
		/// remain, so ids restart after everything is closed.
		/// </summary>
		private int nFormRunning = 0;
		/// <summary>
		/// Index of the leftmost tab that is drawn and hit-tested. ActiveTabIsVisible sets it
		/// during painting.
		/// </summary>
		private int nFirstVisibleTab = 0;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Defaults must be set before Initialize, which reads m_TabHeight, m_LineBreakHeight and
		/// m_FrameBackColor to place and colour the child controls.
		/// </summary>
		public MdiManager()
		{
			SetDefaultProperty();
			InitializeComponent();
			Initialize();
		}

		private void SetDefaultProperty()
		{
			// User painting with double buffering: the control is drawn in OnPaint and redrawn on
			// every resize.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			
			this.TabStop = false;			
			
			m_UseColorGradient = false;
			m_WarnBeforeChildClose = false;
			m_AllowCloseWhenDbClick = true;			
			
			// Created before any child control, because TabCount and the paint and mouse handlers
			// use m_TabForms without a null check.
			m_TabForms = new TabFormCollection(this);			
			m_FrameBackColor = Color.WhiteSmoke;			
			m_TabBorderColor = SystemColors.Control;
			m_TabColor = SystemColors.Control;
			
			m_TabHeight = 23;			
			m_LineBreakHeight = 2;
			
			this.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.BackColor = SystemColors.AppWorkspace;	
		}

		private void Initialize()
		{
			m_Content = new Panel();
			ctxMenu = new ContextMenu();
			mnuCloseAll = new MenuItemEx();
			mnuBreak = new MenuItemEx();
			butPrevious = new ButtonMini();
			butNext = new ButtonMini();
			butClose = new ButtonMini();
			butMdiList = new ButtonMini();
			
			SuspendLayout();
			
			m_Content.BackColor = Color.Transparent;
			// The content panel sits under the tab strip. Its size uses the width at construction
			// and is recomputed in OnResize.
			m_Content.Location = new System.Drawing.Point(0, m_TabHeight + m_LineBreakHeight);
			m_Content.Size = new System.Drawing.Size(this.Width, this.Height - m_TabHeight - m_LineBreakHeight);
			m_Content.Parent = this;

			
			butPrevious.Visible = false;
			butPrevious.BackColor = m_FrameBackColor;
			butPrevious.Image = Cyribex.Properties.Resources.PreviousDisable;
			butPrevious.ImageTransparent = Color.White;
			butPrevious.ToolTipText = "Previous";
			butPrevious.Name = "butPrevious";
			butPrevious.Click += new System.EventHandler(this.butPrevious_Click);
			butPrevious.Parent = this;
			butNext.Visible = false;
			butNext.BackColor = m_FrameBackColor;
			butNext.Image = Cyribex.Properties.Resources.NextDisable;
			butNext.ImageTransparent = Color.White;
			butNext.ToolTipText = "Next";
			butNext.Name = "butNext";
			butNext.Click += new System.EventHandler(this.butNext_Click);
			butNext.Parent = this;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdiManager));
			butClose.Visible = false;
			butClose.BackColor = m_FrameBackColor;
			butClose.Image = Cyribex.Properties.Resources.Close;
			butClose.ImageTransparent = Color.White;
			butClose.ToolTipText = "Close";
			butClose.Name = "butClose";
			butClose.Click += new System.EventHandler(this.butClose_Click);
			butClose.Parent = this;
			butMdiList.Visible = false;
			butMdiList.BackColor = m_FrameBackColor;
			butMdiList.Image = Cyribex.Properties.Resources.PreviousEnable;
			butMdiList.ImageTransparent = Color.White;
			butMdiList.ToolTipText = "Manage Form";
			butMdiList.Name = "butMdiList";
			butMdiList.Click += new System.EventHandler(this.butMdiList_Click);
			// The list button shows ctxMenu both on click (butMdiList_Click) and as its
			// right-click menu.
			butMdiList.ContextMenu = ctxMenu;
			butMdiList.Parent = this;
			
			mnuCloseAll.Text = "关闭所有窗体... ";
			mnuCloseAll.Click += new System.EventHandler(this.mnuCloseAll_Click);
			mnuBreak.Text = "-";
			// The two fixed items come first; AddMdiList appends one item per child form after
			// them.
			ctxMenu.MenuItems.AddRange(new MenuItemEx[]{mnuCloseAll, mnuBreak});
			this.ResumeLayout(false);
		}
		
		#region "Properties"
              
		#region "Control"

		[Browsable(false)]
		[Category("Tab")]
		[Description("Mdi子窗体的容器.")]
		public Panel Content
		{
			get{ return m_Content; }
		}
		#endregion

		#region "Tabs"

		[Description("关闭子窗体前的提示.")]
		[Browsable(true)]
		[DefaultValue(false)]
		[Category("Tab")]
		public bool WarnBeforeChildClose
		{
			get{ return m_WarnBeforeChildClose; }
			set{ m_WarnBeforeChildClose = value;}
		}


		[Browsable(true)]
		[Description("子窗体的背景颜色.")]
		[DefaultValue(typeof(Color), "AppWorkspace")]
		[Category("Appearance")]
		public override Color BackColor
		{
			get{ return base.BackColor;}
			set{ base.BackColor = value;}
		}

		[Description("重新设置控件的的Dock样式.")]
		[DefaultValue(DockStyle.Fill)]
		[Browsable(true)]
		[Category("Layout")]
		public override DockStyle Dock
		{
			get { return base.Dock; }
			set{ base.Dock = value;}
		}

		[Description("获得导航条的区域.")]
		[Browsable(false)]
		public Rectangle NavRect
		{
			get
			{			
				// With 4 buttons of 15 px plus 5 px spare, the strip is 65 px wide. On a 400 px
				// control X = 335, and the height is the frame's 25 minus the 2 px line break, 23.
				int btnWidth = 15;
				int btnCount = 4;
				int navigatorWidth = btnCount * btnWidth + 5; // HACK: 5 pixel space at the left-hand side
				
				Rectangle rect = FrameRect; 
				rect.X = FrameRect.Width - navigatorWidth;
				rect.Width = navigatorWidth;
				rect.Height -= m_LineBreakHeight;
				
				return rect;
			}
		}

		[Browsable(false)]
		[Description("获得窗体的矩形区域")]
		public Rectangle FormRect
		{
			get
			{
				Rectangle rect = this.ClientRectangle;
				// The area below the tab strip: with defaults, Y moves down by 25 and the height
				// shrinks by 25.
				rect.Y = rect.Y + m_TabHeight + m_LineBreakHeight;
				rect.Height = rect.Height - m_TabHeight - m_LineBreakHeight;

				return rect;
			}
		}

		[Browsable(false)]
		[Description("获得Tab框架的矩形面积.")]
		public Rectangle FrameRect
		{
			get
			{
				Rectangle rect = this.ClientRectangle;
				// Full width, but only the tab height plus the line break; DrawFrameTabs clips
				// painting to this.
				rect.Height = m_TabHeight + m_LineBreakHeight;
				
				return rect;				
			}
		}
		
		[Category("Tab")]
		[DefaultValue(2)]
		[Description("分页符的高度.")]
		public int LineBreakHeight
		{
			get{ return m_LineBreakHeight;}	
			set{ m_LineBreakHeight = value;}
		}

		/// <summary>
		/// Sets nFirstVisibleTab from the widths of the tabs up to and including the active one.
		/// DrawTabs calls it on every paint and ignores the result. With no tabs it resets the
		/// first visible index to 0.
		/// </summary>
		private bool ActiveTabIsVisible()
		{
			if (TabCount == 0 )
			{
				nFirstVisibleTab = 0;
				return false;
			}
			
			bool retValue = true;
			
			// Get absolute position of current TabForm
			int tabActive = GetIndexTabActive();
			int activeTotalWidth = 0;
			int index = 0;

			// Sums widths up to the active tab. If no tab is active, the loop runs to the end and
			// sums them all.
			for(index = 0; index < m_TabForms.Count; index++)
			{
				activeTotalWidth += m_TabForms[index].Width;
				if (tabActive == index)
				{
					break;
				}					
			}

			int totalNavigatorWidth;            // Width of nav buttons
			int frameWidth;                     // Width of frame
			
			totalNavigatorWidth = NavRect.Width;
			frameWidth = FrameRect.Width;

			// Example: frame 400, navigator 65, three tabs of 100 before the active fourth (index
			// 3). The sum 400 exceeds 335, so the active tab would sit under the buttons and the
			// first visible index must move.
			if (activeTotalWidth > frameWidth - totalNavigatorWidth)
			{
				if (nFirstVisibleTab == 0)
				{
					// This is the first "invisible" tab and must therfore be the first visible
					nFirstVisibleTab = tabActive;
				}
				else
				{
					// The <nFirstVisibleTab> has already been set and this time retrieve the correct one
					int i = 0;
					int lastTab = 0;
					int totalWidth = 0;
		
					// Walks the tabs before the active one. Whenever the running width passes the
					// free space, that tab becomes the new start, and the count restarts from its
					// width plus the navigator width.
					for (i = 0; i < tabActive; i++)
					{
						totalWidth += m_TabForms[i].Width ;
						if (totalWidth > frameWidth - totalNavigatorWidth)
						{
							lastTab = i;
							totalWidth = m_TabForms[i].Width + totalNavigatorWidth;
						}
					}

					nFirstVisibleTab = lastTab;
				}
				retValue = false;
			}	
			else
			{
				// Wie resetten auf 0, weil die maximale Breite an Controls nicht mehr überschritten wird
				nFirstVisibleTab = 0;
				retValue = false;
			}
			
			return retValue;
		}
		#endregion

		[Category("Tab")]
		[Browsable(false)]
		public int TabCount
		{
			get{return m_TabForms.Count;}
		}

		[DefaultValue(typeof(Color), "WhiteSmoke")]
		[Description("框架的背景颜色.")]
		[Category("Tab")]
		public System.Drawing.Color FrameBackColor
		{
			get{return m_FrameBackColor;}
			set
			{
				if (m_FrameBackColor != value)
				{
					m_FrameBackColor = value;

					// Only direct children whose type is exactly ButtonMini get the new colour,
					// which covers the navigation buttons.
					foreach (Control c in Controls)
					{
						if (c.GetType() == typeof(ButtonMini))										
						    ((ButtonMini)c).BackColor = value;
					}

					this.Invalidate(false);
				}
			}
		}
			
		[Category("Tab")]
		[DefaultValue(false)]
		[Description("Set to true if fill with gradiant mode.")]
		public bool UseColorGradient
		{
			get{ return m_UseColorGradient;}
			set
			{
				if (m_UseColorGradient != value)
				{
					m_UseColorGradient = value;						
					if (DesignMode == false)
						Invalidate(false);
				}
			}
		}

		[Category("Tab")]
		[Description("标签边框的颜色")]
		[DefaultValue(typeof(Color), "Control")]
		public System.Drawing.Color TabBorderColor
		{
			get{ return m_TabBorderColor;}
			set
			{
				if (m_TabBorderColor != value)
				{
					m_TabBorderColor = value;
					Invalidate(false);
				}
			}
		}
		
		[Category("Tab")]
		[DefaultValue(true)]
		[Description("双击标签关闭标签.")]
		public bool AllowCloseWhenDbClick
		{
			get{ return m_AllowCloseWhenDbClick;}
			set{ m_AllowCloseWhenDbClick = value;}
		}



		[Description("标签窗体的背景颜色")]
		[DefaultValue(typeof(Color), "Control")]
		[Category("Tab")]
		public System.Drawing.Color TabColor
		{
			get{return m_TabColor;}
			set
			{
				if (m_TabColor != value)
				{
					m_TabColor = value;
					// At design time only the stored colour changes; at run time every existing
					// tab is recoloured as well.
					if (DesignMode == false)
					{
						for (int i = 0; i < m_TabForms.Count; i++)
						{
							m_TabForms[i].BackColor = value;
						}	
						Invalidate(false);
					}
				}
			}
		}


		[Description("标签窗体的集合")]
		[Category("Tab")]
		[Browsable(false)]
		public TabFormCollection TabForms
		{
			get{ return m_TabForms;}
		}

		[Description("标签的高.")]
		[DefaultValue(23)]
		[Category("Tab")]
		public int TabHeight
		{
			get{return m_TabHeight;}
			set{m_TabHeight = value;}
		}
		#endregion

		#region "Events"

		[Category("Mdi Manager")]
		[Description("当子窗体被添加时重画的事件.")]
		public event System.EventHandler ChildFormAdded;

		/// <summary>
		/// Raises the event with this control as sender, whatever sender is passed in.
		/// </summary>
		protected virtual void OnChildFormAdded(object sender, System.EventArgs e)
		{
			if (ChildFormAdded != null)
				ChildFormAdded(this, e);
		}

		protected override void OnResize(System.EventArgs e)
		{			
			base.OnResize(e);
			// Buttons are repositioned first, since NavRect depends on the new width. The content
			// panel is then refitted below the strip.
			SetButtonLocation();
			m_Content.Location = new System.Drawing.Point(0, m_TabHeight + m_LineBreakHeight);
			m_Content.Size = new System.Drawing.Size(this.Width, this.Height - m_TabHeight - m_LineBreakHeight);
			
			Invalidate(false);
		}

		/// <summary>
		/// Double-clicking a visible tab calls Close on its form, so form_Closing runs. There the
		/// warning prompt can cancel the close, or the tab and its menu item are removed.
		/// </summary>
		protected override void OnDoubleClick(System.EventArgs e)
		{
			base.OnDoubleClick (e);
			if (m_AllowCloseWhenDbClick == false)
				return;
			
			// Mouse position
			Point pnt = PointToClient(Cursor.Position);
			int tabActive = GetIndexTabActive();
			
			for(int i = nFirstVisibleTab; i < m_TabForms.Count; i++)
			{
				TabForm tabForm = m_TabForms[i];

				if (tabForm.HitTest(pnt))
				{						
					tabForm.OwnerForm.Close();
					return;
				}							
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			
			//	Get index of TabForms hat is active
			int tabActive = GetIndexTabActive();
			// Only tabs from nFirstVisibleTab on are hit-tested, matching what DrawTabs painted.
			// Clicking the tab that is already active changes nothing.
			for(int i = nFirstVisibleTab; i < m_TabForms.Count; i++)
			{
				TabForm tabForm = m_TabForms[i];

				if (tabForm.HitTest(new System.Drawing.Point(e.X, e.Y)))
				{
					if (tabActive != i)
					{
						m_TabForms.ResetActiveTabForms();						
						ResetSubMdiCheck();
						SubMdiCheckAt(tabForm.FormId);
						tabForm.SetFormActive();	
						Invalidate(false);
					}
					break;
				}							
			}
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// With no tabs, no part of the strip is drawn.
			if (m_TabForms.Count > 0)
			{
				DrawFrameTabs(e.Graphics);
			}
		}
		#endregion

		#region "Methods"
		
		#region "Draw Methods"
		/// <summary>
		/// Der Frame besteht immer aus Tabs, Linebreak und ev. Navigatoren.
		/// </summary>
		/// <param name="g"></param>
		private void DrawFrameTabs(Graphics g)
		{
			// Painting is confined to the strip. The order matters: DrawNavigators fills NavRect
			// last, so it covers any tab that reaches under the buttons.
			g.SetClip(FrameRect);

			// Draw the background
			using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(this.m_FrameBackColor))
				g.FillRectangle(b, FrameRect);
		
			DrawLineBreak(g);
			DrawTabs(g);
			DrawNavigators(g);
		}

			
		private void DrawTabs(System.Drawing.Graphics g)
		{
			// Updates nFirstVisibleTab before positioning, so the tabs shift when the active one
			// would fall behind the navigator.
			ActiveTabIsVisible();
			
			// If there are no tabs to show...
			if (nFirstVisibleTab < 0)
				return;
				
			int startPos = LEFT_PADDING;

			for (int i = nFirstVisibleTab; i < m_TabForms.Count; i++)
			{
				TabForm tabForm = m_TabForms[i];
				// Tabs are laid side by side from LEFT_PADDING, each placed m_LineBreakHeight
				// pixels from the top.
				tabForm.Location = new Point(startPos, m_LineBreakHeight);
				tabForm.Draws(g, this.m_UseColorGradient);

				startPos = startPos + tabForm.Width;
			}
		}

		/// <summary>
		/// Zeichnet die Navigatoren-Kontrollschaltfläche
		/// </summary>
		/// <param name="g"></param>
		private void DrawNavigators(System.Drawing.Graphics g)
		{			
			using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(this.m_FrameBackColor))
				g.FillRectangle(b, NavRect);
		}
		
		/// <summary>
		/// Setzt die Buttons
		/// </summary>
		private void SetButtonLocation()
		{
			// Buttons go left to right from the navigator's left edge, 2 px below its top: list,
			// previous, next, close.
			if (m_TabForms.Count > 0)
			{
				Rectangle rect = NavRect;
				int posX = rect.X;
				rect.Y += 2;

				this.butMdiList.Visible = true;
				this.butMdiList.Location = new System.Drawing.Point(posX, rect.Y);
				posX += this.butMdiList.Width;

				this.butPrevious.Visible = true;
				this.butPrevious.Location = new System.Drawing.Point(posX, rect.Y);
				posX += this.butPrevious.Width; 

				this.butNext.Visible = true;
				this.butNext.Location = new System.Drawing.Point(posX, rect.Y);
				posX += this.butNext.Width; 

				this.butClose.Visible = true;
				this.butClose.Location = new System.Drawing.Point(posX, rect.Y);								
				return;
			}
			// With no tabs the buttons are hidden and the id counter restarts at 0.
			this.butMdiList.Visible = false;
			this.butPrevious.Visible = false;
			this.butNext.Visible = false;
			this.butClose.Visible = false;			
			nFormRunning = 0;
		}

		/// <summary>
		/// Draws the linebreak
		/// </summary>
		/// <param name="g"></param>
		private void DrawLineBreak(System.Drawing.Graphics g)
		{
			System.Drawing.Rectangle rect = this.FrameRect;
			// The line break band is the strip's last m_LineBreakHeight pixels: with defaults Y =
			// 23 and height 25 - 23 = 2.
			rect.Y = this.m_TabHeight;
			rect.Height = rect.Height - this.m_TabHeight;

			using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(this.m_TabBorderColor))
				g.FillRectangle(b, rect);
		}
		#endregion		
		
		/// <summary>
		/// Geht einen Tab zurück.
		/// </summary>
		private void GoPreviousTab()
		{
			int activeTab = GetIndexTabActive();
			int nextActiveTab = activeTab -1;
			
			// At the first tab nothing happens. With no active tab the index is -2, so nothing
			// happens either.
			if (nextActiveTab > -1)
			{
				TabForm tabForm = m_TabForms[nextActiveTab];
				m_TabForms.ResetActiveTabForms();		
				ResetSubMdiCheck();
				SubMdiCheckAt(tabForm.FormId);
				tabForm.SetFormActive();
				Invalidate(false);
			}
		}
		
		/// <summary>
		/// Nächster Tab in der Collection
		/// </summary>
		private void GoNextTab()
		{
			int activeTab = GetIndexTabActive();
			int nextActiveTab = activeTab + 1;

			// With no active tab the index becomes 0, so Next activates the first tab.
			if (nextActiveTab < m_TabForms.Count)
			{
				TabForm tabForm = m_TabForms[nextActiveTab];
				m_TabForms.ResetActiveTabForms();	
				ResetSubMdiCheck();
				SubMdiCheckAt(tabForm.FormId);
				tabForm.SetFormActive();
				Invalidate(false);
			}
		}	
		
		public bool FormExists(string formName)
		{
			bool retValue = false;
			// Every control in Content is cast to BaseForm. Names are compared case-insensitively
			// through ToUpper.
			for (int i = 0; i < this.Content.Controls.Count; i++)
			{
				BaseForm form = (BaseForm)this.Content.Controls[i];
				if (form.Name.ToUpper() == formName.ToUpper())
				{
					retValue = true;
					break;
				}
			}
			return retValue;
		}
		
		public BaseForm ActiveForm()
		{
			BaseForm retValue = null;
			int i = GetIndexTabActive();
			// Returns null when there are no tabs or none is active.
			if (i>-1)
				retValue = (BaseForm) m_TabForms[i].OwnerForm;
				
			return retValue;
		}
		
		private int GetIndexTabActive()
		{
			// Index of the first tab with IsActive set, or -1, which callers treat as no active
			// tab.
			int tabActive = -1;
			for (int i = 0; i < m_TabForms.Count; i++)
			{
				if (m_TabForms[i].IsActive == true)
				{
					tabActive = i;
					break;
				}
			}
			return tabActive;
		}
	

		/// <summary>
		/// Fügt einen Form hinzu. Wenn AllowDuplicate falsch dann prüft es op der Form schon angelegt worden ist.
		/// </summary>
		/// <param name="form">The form to add.</param>
		public void AddForm(BaseForm form)
		{			
			// For a duplicate, the existing tab is found by Name, as FormExists finds it, among all
			// tabs, and activated. The passed form is disposed, so callers must not use it afterwards.
			if ((form.AllowDuplicate == false) && (FormExists(form.Name)))
			{
				int activeTab = this.GetIndexTabActive();
				for(int i = 0; i < m_TabForms.Count; i++)
				{
					TabForm tabForm = m_TabForms[i];
					if (tabForm.OwnerForm.Name.ToUpper() == form.Name.ToUpper())
					{
						if (activeTab != i)
						{
							m_TabForms.ResetActiveTabForms();
							ResetSubMdiCheck();
							SubMdiCheckAt(tabForm.FormId);
							tabForm.SetFormActive();
							Invalidate(false);
						}
						break;
					}							
				}
				form.Dispose();
				return;
			}

			// A new form always becomes the active tab, so the current active flags are cleared
			// before it is added.
			m_TabForms.ResetActiveTabForms();			
			
			// Hooking Closing lets a closed child remove its own tab and menu item through
			// form_Closing.
			form.Closing +=new CancelEventHandler(form_Closing);
			// The form becomes a borderless, non-top-level child so it can sit inside the content
			// panel and fill it.
			form.TopLevel = false; 
			form.TopMost = false;
			form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			form.WindowState = FormWindowState.Normal;

			form.StartPosition = System.Windows.Forms.FormStartPosition.Manual; 
			form.Location = new System.Drawing.Point(0, 0);

			form.Size = this.m_Content.Size;
			form.Dock = System.Windows.Forms.DockStyle.Fill;
			form.Parent = this.Content;
			form.Visible = true;
			
			// The tab and the menu item both get the current nFormRunning as FormId. The counter
			// is advanced only afterwards, so the two stay paired.
			TabForm newTabForm = new TabForm(form, nFormRunning, true, this);
			TabForms.Add(newTabForm);
			newTabForm.SetFormActive();
			AddMdiList(form.Text, nFormRunning);			
			nFormRunning++;			
			SetButtonLocation();
			Invalidate(false);
			OnChildFormAdded(this, new EventArgs());
		}

		private void AddMdiList(string menuText, int formID)
		{
			// All items are unchecked first, so only the new form's entry shows as checked.
			ResetSubMdiCheck();
						
			MenuItemEx mi = new MenuItemEx();
			mi.Text = menuText;
			mi.FormId = formID;
			mi.Checked = true;
			mi.Click +=new EventHandler(subMdiList_Click);						
			this.ctxMenu.MenuItems.Add(mi);		
		}

		private void RemoveTabForm(int formId)
		{
			for (int i = 0; i < m_TabForms.Count; i++)
			{
				TabForm tabForm = m_TabForms[i];				
				if (tabForm.FormId == formId)
				{
					m_TabForms.Remove(tabForm);
					// i is the removed tab's old position, used to choose which neighbour to
					// activate.
					ShowNextTabForm(i);
					Invalidate(false);	
					return;
				}					
			}																		
		}

		private void ShowNextTabForm(int nLastPositionTab)
		{
			int count = this.m_TabForms.Count;
			if (count > 0)
			{
				// Activates the tab left of the removed one, or the last tab when the first was
				// removed. Removing index 0 of three leaves two tabs and activates index 1.
				int nextActiveTab = (nLastPositionTab - 1) >= 0 ? nLastPositionTab - 1 : count -1;
				TabForm tabForm = m_TabForms[nextActiveTab];			
				
				m_TabForms.ResetActiveTabForms();	
				SubMdiCheckAt(tabForm.FormId);
				tabForm.SetFormActive();
			}
		}

		public void CloseAllForm()
		{
			// Forms are detached and disposed rather than closed, so form_Closing and its prompt do
			// not run for them.
			Control[] forms = new Control[Content.Controls.Count];
			// Controls are copied to an array before clearing, so disposal does not iterate over a
			// collection that is changing.
			Content.Controls.CopyTo(forms, 0);
			Content.Controls.Clear();
			foreach (Control form in forms) form.Dispose();
			m_TabForms.Clear();
			ClearMdiList();
			SetButtonLocation();
			nFormRunning = 0;
			Invalidate(false);	
			Focus();
		}

		#region "Eventhandler"

		private void form_Closing(object sender, CancelEventArgs e)
		{
			if (m_WarnBeforeChildClose)
			{
				BaseForm f = (BaseForm)sender;
                if (MessageBox.Show("是否确定要关闭 [" + f.Text + "] ?",
                 "关闭", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				else
					e.Cancel = false;
			}
			
			// Removes the tab of the form that closes, which need not be the active one.
			int activeTab = -1;
			// Matches the sender by reference; if several tabs match, the last index wins.
			for (int i = 0; i < m_TabForms.Count; i++) if (m_TabForms[i].OwnerForm == sender) activeTab = i;
			if (activeTab > -1)
			{
				int actFormId = m_TabForms[activeTab].FormId;
				RemoveTabForm(actFormId);
				// The menu item is removed by the same FormId the tab carried.
				RemoveMdiListAt(actFormId);
				SetButtonLocation();
			}			
		}
		
		
		private void subMdiList_Click(object sender, EventArgs e)
		{
			int formId = ((MenuItemEx)sender).FormId;
		
			// An id with no remaining tab is ignored.
			TabForm tabForm = m_TabForms.FindTab(formId);
			if (tabForm != null)
			{
				m_TabForms.ResetActiveTabForms();		
				ResetSubMdiCheck();	
				SubMdiCheckAt(formId);
				tabForm.SetFormActive();
				Invalidate(false);	
			}
		}
		
		
		private void ResetSubMdiCheck()
		{			
			foreach (MenuItemEx mi in ctxMenu.MenuItems)
			{
				mi.Checked = false;
			}
		}
		
		private void SubMdiCheckAt(int formId)
		{
			foreach (MenuItemEx mi in ctxMenu.MenuItems)
			{
				// Only items with a non-negative FormId are considered, and only the first match
				// is checked.
				if ((mi.FormId > -1) && (mi.FormId == formId))
				{
					mi.Checked = true;
					break;
				}
			}
		}
		
		
		private void RemoveMdiListAt(int formId)
		{
			foreach (MenuItemEx mi in ctxMenu.MenuItems)
			{								
				if (mi.FormId == formId)
				{
					this.ctxMenu.MenuItems.Remove(mi);	
					// Stops right after removing, since the collection being enumerated has just
					// changed.
					break;
				}
			}
		}
		
		private void ClearMdiList()
		{
			// Items are collected first and disposed afterwards, so the menu collection is not
			// changed while it is enumerated. Only items with a non-negative FormId are taken.
			ArrayList lst = new ArrayList();
			foreach (MenuItemEx mi in ctxMenu.MenuItems)
			{
				if (mi.FormId > -1)
				{
					lst.Add(mi);
				}
			}
			
			for (int i = 0; i < lst.Count; i++)
			{
				((MenuItemEx)lst[i]).Dispose();
			}
		}
		
		private void butClose_Click(object sender, EventArgs e)
		{
			// Calls Close on the active form, so the same Closing path as a double-click removes
			// its tab.
			BaseForm form = ActiveForm();
			if (form != null)
				form.Close();
		}
	
		private void butPrevious_Click(object sender, EventArgs e)
		{
			GoPreviousTab();
		}
		private void butNext_Click(object sender, EventArgs e)
		{
			GoNextTab();
		}
		
		private void butMdiList_Click(object sender, EventArgs e)
		{
			// The point equals the button's size, so the menu opens at the button's bottom-right
			// corner.
			Point pos = new Point(this.butMdiList.Size);
			ctxMenu.Show(this.butMdiList, pos);
		}
		
		private void mnuCloseAll_Click(object sender, EventArgs e)
		{
			// The confirmation appears only when tabs exist; OK closes everything through
			// CloseAllForm.
			if (m_TabForms.Count > 0)
			{
				DialogResult ret = MessageBox.Show("是要关闭所有窗体吗？ ", "关闭提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (ret == DialogResult.OK)
				{
					CloseAllForm();
				}
			}
		}
		#endregion
		#endregion
	}
}
