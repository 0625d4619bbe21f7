/*
 * Holds one tab's bounds, caption, color and active flag, with the width sized from the owner
 * form's caption and the height and color taken from the parent manager. After callers set
 * Location, HitTest maps a point to this tab, SetFormActive docks and raises the owner form, and
 * Draws paints the tab onto a Graphics.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Cyribex.MdiFormLibrary
{
    public class TabForm
    {
        /// <summary>
        /// Extra pixels added to the measured caption width in MeasureString.
        /// </summary>
        private const int PADDING_SIZE = 10;

        private Point m_Location;
        private Size m_Size;
        private string m_Text;
        private Color m_BackColor;
        private bool m_IsActive;
        private MdiManager m_Parent;
        private BaseForm m_OwnerForm = null;
        private int m_FormId = -1;

        public TabForm(BaseForm form, int formId, bool active, MdiManager parent)
        {
            m_IsActive = active;
            m_OwnerForm = form;
            m_FormId = formId;
            Text = form.Text;
            // Height is still zero here, so this sets only the width; Init fills in the height
            // afterwards.
            Size = MeasureString(Text);
            m_Parent = parent;
            // Init dereferences m_Parent, so it must run after the assignment above.
            Init();
        }

        private void Init()
        {
            Height = m_Parent.TabHeight;
            BackColor = m_Parent.TabColor;
        }

        public Point Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        public Size Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public int Height
        {
            get { return m_Size.Height; }
            // Assigning through the m_Size field changes the stored struct in place.
            set { m_Size.Height = value; }
        }

        public int Width
        {
            get { return m_Size.Width; }
            set { m_Size.Width = value; }
        }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public override string ToString()
        {
            // A tab captioned "Report" with id 3 gives "Report[3]".
            return Text + "[" + FormId.ToString() + "]";
        }

        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        public bool IsActive
        {
            get { return m_IsActive; }
            set { m_IsActive = value; }
        }

        public MdiManager Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

        public BaseForm OwnerForm
        {
            get { return m_OwnerForm; }
        }

        public int FormId
        {
            get { return m_FormId; }
            set { m_FormId = value; }
        }

        private Size MeasureString(string text)
        {
            // A throwaway AutoSize label supplies the caption's pixel width, so a 50-pixel caption
            // yields a tab 60 pixels wide.
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            int width = label.Width;
            label.Dispose();
            return new Size(width + PADDING_SIZE, Height);
        }

        public bool HitTest(Point pt)
        {
            Rectangle rc = new Rectangle(Location, Size);
            // Contains includes the left and top edges but excludes the right and bottom ones.
            return rc.Contains(pt);
        }

        public void SetFormActive()
        {
            IsActive = true;
            // Fill docking stretches the owner form over its container, and BringToFront places it
            // above sibling controls.
            m_OwnerForm.Dock = DockStyle.Fill;
            m_OwnerForm.BringToFront();
        }

        public void Draws(Graphics g, bool useGradient)
        {
            Rectangle rc = new Rectangle(Location, Size);
            // Inactive tabs are filled with Color.Transparent, so the background shows through.
            Color activeTabColor = (IsActive) ? m_BackColor : Color.Transparent;
            if (useGradient)
            {
                // At 90 degrees the gradient runs top to bottom, from alpha 70 of 255 to the full
                // color. For an inactive tab, this runs from translucent white to fully
                // transparent.
                Color alphaColor = Color.FromArgb(70, activeTabColor);
                using (LinearGradientBrush aBrush = new LinearGradientBrush(rc, alphaColor, activeTabColor, 90, true))
                {
                    g.FillRectangle(aBrush, rc);
                }
            }
            else
            {
                using (SolidBrush aBrush = new SolidBrush(activeTabColor))
                {
                    g.FillRectangle(aBrush, rc);
                }
            }

            if (IsActive)
            {
                // The active tab gets white left and top edges and a dim gray right edge, while
                // inactive tabs get only a light gray separator on the right.
                g.DrawLine(Pens.White, rc.X, rc.Y, rc.X, rc.Height - 1);
                g.DrawLine(Pens.White, rc.X + 1, rc.Y, rc.Right, rc.Y);
                g.DrawLine(Pens.DimGray, rc.Right, rc.Top, rc.Right, rc.Height);
            }
            else
            {
                g.DrawLine(Pens.LightGray, rc.Right, rc.Top, rc.Right, rc.Height - 3);
            }

            using (StringFormat stringFormat = new StringFormat())
            {
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                // The caption is centered both ways and ends in an ellipsis if it does not fit the
                // tab.
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(Text, SystemInformation.MenuFont, SystemBrushes.Desktop, rc, stringFormat);
            }
        }
    }
}
