// Stand-in for CustomTabControl, an outside tab control with drawn tab styles. It is a plain
// TabControl that keeps the style settings the designer makes and draws nothing of its own.
using System;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum TabStyle
    {
        Default,
        Angled
    }

    public class CustomTabControl : TabControl
    {
        private readonly TabStyleProvider displayStyleProvider = new TabStyleProvider();

        public TabStyle DisplayStyle { get; set; }

        public TabStyleProvider DisplayStyleProvider
        {
            get { return displayStyleProvider; }
        }
    }

    public class TabStyleProvider
    {
        public Color BorderColor { get; set; }
        public Color BorderColorSelected { get; set; }
        public Color CloserColor { get; set; }
        public bool FocusTrack { get; set; }
        public bool HotTrack { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public float Opacity { get; set; }
        public int Overlap { get; set; }
        public Point Padding { get; set; }
        public int Radius { get; set; }
        public bool ShowTabCloser { get; set; }
    }
}
