/*
 * A small flat WinForms button that draws its own border from the mouse state: a border in the
 * back color when idle, a solid black frame while hovered and an inset frame while pressed. The
 * mouse overrides set a shared state flag and invalidate, so OnPaint lays the border over the base
 * painting. It can also make one color of its image transparent and show a tooltip. The tooltip is
 * created lazily inside the component container, which Dispose releases.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Cyribex.MdiFormLibrary
{
	public class ButtonMini:Button
	{
		private enum ButtonFlags {None=0,Press,Hover};

		// The flag for the button's state.
		private ButtonFlags ButtonFlag;

		private System.ComponentModel.IContainer components;
		private ToolTip m_toolTip=null;
		private Color m_ImageTransparent=Color.Empty;
		private string m_ToolTipText=null;

		public ButtonMini()
		{
			// Turning off Selectable keeps the button from taking focus when clicked.
			this.SetStyle(ControlStyles.Selectable|ControlStyles.StandardDoubleClick, false);
			// User painting with double buffering lets OnPaint draw the border without flicker,
			// and ResizeRedraw repaints it after a resize.
			this.SetStyle(ControlStyles.UserPaint|ControlStyles.ResizeRedraw|ControlStyles.AllPaintingInWmPaint|ControlStyles.DoubleBuffer, true);
			this.FlatStyle=FlatStyle.Popup;
			this.components=new System.ComponentModel.Container();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		private void MakeImageTransparent(Color transparentColor)
		{
			Image ima=this.Image;
			if(ima!=null){
				// The image is copied into a new Bitmap and replaced. Each call works on the
				// current image, so colors made transparent earlier stay transparent.
				Bitmap bmp=new Bitmap(ima);
				bmp.MakeTransparent(transparentColor);
				this.Image=(Image)bmp;
			}
		}

		// Select the flag based on what is happening with the mouse.
		protected override void OnMouseDown(MouseEventArgs e) 
		{
			ButtonFlag = ButtonFlags.Press;
			Invalidate();
			base.OnMouseDown (e);
		}
		protected override void OnMouseUp(MouseEventArgs e) 
		{
			// After a release the pointer is taken to still be over the button, so the state
			// returns to Hover rather than None.
			ButtonFlag = ButtonFlags.Hover;
			Invalidate();
			base.OnMouseUp (e);
		}
		protected override void OnMouseHover(EventArgs e) 
		{
			ButtonFlag = ButtonFlags.Hover;
			Invalidate();
			base.OnMouseHover (e);
		}
		protected override void OnMouseLeave(EventArgs e) 
		{
			// Only repaints when the state actually changes.
			if (ButtonFlag != ButtonFlags.None)
			{
				ButtonFlag = ButtonFlags.None;
				Invalidate();
			}
			base.OnMouseLeave (e);
		}

		protected override void OnPaint(PaintEventArgs e) 
		{
			base.OnPaint (e);
			DrawBorder(e.Graphics);
		}

		private void DrawBorder(Graphics g) 
		{
			// Define the border style and color of the button
			// based upon the ButtonFlag value.
			ButtonBorderStyle bStyle = ButtonBorderStyle.None;
			int bWid=1;
			Color c1 = this.BackColor;
			Color c2 = this.BackColor;

			// For example, in Hover all four sides are drawn solid, 1 pixel wide, in black.
			switch(ButtonFlag) 
			{
				case ButtonFlags.None:
			
					bStyle = ButtonBorderStyle.Solid;
					c1 = BackColor;
					c2 = BackColor;
					break;

				case ButtonFlags.Hover:

					bStyle = ButtonBorderStyle.Solid;
					c1 = Color.Black;
					c2 = Color.Black;
					break;

				case ButtonFlags.Press:
					
					bStyle = ButtonBorderStyle.Inset;
					c1 = BackColor;
					c2 = BackColor;
					break;
			}

			// Draw the pertinent border around the Button.
			ControlPaint.DrawBorder(g, ClientRectangle, c1, bWid, bStyle, c1, bWid, bStyle, c2, bWid, bStyle, c2, bWid, bStyle);
		}

		[Description("Get or set background image transparent.")]
		[Browsable(true)]
		[Category("Appearance")]
		[DefaultValue(typeof(Color),"Empty")]
		public Color ImageTransparent
		{
			get
			{
				return m_ImageTransparent;
			}
			set
			{
				// Assigning the color it already holds does nothing, so the image is not recolored
				// again.
				if(m_ImageTransparent!=value){
					m_ImageTransparent=value;
					MakeImageTransparent(value);
				}
			}
		}

		[Description("Get or set tooltip text for short description.")]
		[Browsable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		public string ToolTipText
		{
            get
            {
                return m_ToolTipText;
            }
            set
            {
                if (m_ToolTipText != value)
                {
                    // The tooltip is built on the first change and added to components, so Dispose
                    // releases it.
                    if (m_toolTip == null)
                    {
                        m_toolTip = new ToolTip(this.components);
                    }
                    m_ToolTipText = value;
                    m_toolTip.SetToolTip(this, value);
                }
            }
		}
		protected override Size DefaultSize {
			// Gives a 15 by 15 pixel button unless a size is set.
			get { return new Size(15, 15); } 
		}


	}
}
