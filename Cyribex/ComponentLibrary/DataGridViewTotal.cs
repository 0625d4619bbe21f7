/*
 * Extends DataGridView with a footer row of labels that show per-column totals under the grid.
 * When initialization ends, ChangeParent puts a new Panel in the grid's place in its parent. The
 * grid is docked to fill that panel, with a footer panel docked at its bottom. Adding a column
 * rebuilds one footer label per column in sumBoxHash, keyed by the column object. Scrolling,
 * column width changes and the horizontal scroll bar's visibility realign those labels under their
 * columns, and adding rows recomputes the totals for the columns named in SumColumns. GetSumValue
 * reads a total back from a label's Tag, while LayoutSumCol builds a separate set of footer labels
 * that sumBoxHash does not track.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Cyribex.ComponentLibrary
{
    /// <summary>
    /// Implementing ISupportInitialize makes the EndInit call in designer-generated code trigger
    /// the reparenting, after the grid's properties and parent have been set.
    /// </summary>
    public class DataGridViewTotal : DataGridView, ISupportInitialize
    {
        /// <summary>
        /// Creates the footer, the wrapper panel, the Σ label and the column-to-label table. It
        /// then fixes the row header width at 21, which makes the Σ label 20 pixels wide
        /// (RowHeadersWidth - 1), and disables resizing so the row headers cannot be dragged to
        /// another width.
        /// </summary>
        public DataGridViewTotal()
        {
            this.foot = new System.Windows.Forms.Panel();
            this.panel = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.sumBoxHash = new System.Collections.Hashtable();
            this.sumRowHeaderLabel = new System.Windows.Forms.Label();

            this.RowHeadersWidth = 21;
            this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.RowsAdded += new DataGridViewRowsAddedEventHandler(dgv_RowAdded);
            this.ColumnAdded += new DataGridViewColumnEventHandler(dgv_ColumnAdded);
            this.Scroll += new ScrollEventHandler(this.dgv_Scroll);
            // Hooked to VisibleChanged despite the handler's name, so the boxes are realigned when
            // the horizontal bar appears or disappears.
            this.HorizontalScrollBar.VisibleChanged += new EventHandler(HorizontalScrollBar_ValueChanged);

        }
        private Point pointLabTotal;   //存储合计标签的起始位置
        /// <summary>
        /// Wrapper that ChangeParent puts in the grid's original slot; it holds the grid and foot.
        /// </summary>
        private Panel panel;
        /// <summary>
        /// Footer used only by the parameterless LayoutSumCol, which adds it to the grid's parent.
        /// </summary>
        private Panel panelFoot = new Panel();
        /// <summary>
        /// Strip holding LayoutSumCol's per-column labels; both overloads reuse this one instance.
        /// </summary>
        private Panel panelInFoot = new Panel();
        private List<string> listFilter = new List<string>();
        /// <summary>
        /// Docked at the bottom of panel; holds the Σ label and the boxes made by CreateSumBoxes.
        /// </summary>
        public Panel foot;
        /// <summary>
        /// Maps each DataGridViewColumn object to its total Label. A label's Tag holds the running
        /// total as a number, and its Text holds the formatted form.
        /// </summary>
        private Hashtable sumBoxHash;
        private Label sumRowHeaderLabel;
        private Label lblHeader;

        /// <summary>
        /// Column Names to total, separated by ',' or '，' as CalcSum splits them; null or empty
        /// turns totals off.
        /// </summary>
        private string sumColumns;
        public string SumColumns
        {
            get { return sumColumns; }
            set { sumColumns = value; }
        }

        //是否显示合计行
        private bool sumRowVisible = true;
        /// <summary>
        /// Read only in ChangeParent to set foot.Visible, so later changes are not applied to the
        /// footer by this class.
        /// </summary>
        [Browsable(true)]
        [Category("自定义")]
        public bool SumRowVisible
        {
            get { return sumRowVisible; }
            set { sumRowVisible = value; }
        }

        //滚动条在移动时，改变合计列
        private void dgv_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the boxes under their columns as HorizontalScrollingOffset changes.
            ResizeSumBoxes();
        }
        //添加行的时候
        private void dgv_RowAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Recomputes every total over all rows, not just the added ones.
            CalcSum();
        }

        private void HorizontalScrollBar_ValueChanged(object sender, EventArgs e)
        {
            ResizeSumBoxes();
        }
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            // Runs after the base call so the column's new Width is in place when the boxes are
            // sized.
            ResizeSumBoxes();
        }

        private void dgv_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Each added column rebuilds all boxes; the new labels have empty Text and a null Tag
            // until CalcSum runs again.
            CreateSumBoxes();
        }
        //完成结构上的改变
        private void ChangeParent()
        {
            // Skipped in the designer so the design surface keeps the plain grid, and skipped when
            // there is no parent to swap into.
            if (!this.DesignMode && this.Parent != null)
            {

                // foot takes the row header background, so the footer matches the header column.
                this.foot.BackColor = this.RowHeadersDefaultCellStyle.BackColor;
                this.foot.ForeColor = Color.Transparent;
                this.foot.RightToLeft = this.RightToLeft;
                this.foot.Height = 23;
                this.foot.Visible = this.sumRowVisible;

                // The wrapper copies the grid's bounds, docking, anchoring, spacing and border so
                // it fills the grid's former slot. The grid's own values are then reset because
                // inside the wrapper it only has to fill the space.
                this.panel.Bounds = this.Bounds;
                this.panel.BackColor = this.BackgroundColor;
                this.panel.Dock = this.Dock;
                this.panel.Anchor = this.Anchor;
                this.panel.Padding = this.Padding;
                this.panel.Margin = this.Margin;
                this.panel.Top = this.Top;
                this.panel.Left = this.Left;
                this.panel.BorderStyle = this.BorderStyle;

                this.Margin = new Padding(0);
                this.Padding = new Padding(0);
                this.Top = 0;
                this.Left = 0;
                // With foot docked Bottom and the grid Fill inside panel, the grid takes the
                // height left above the 23-pixel footer.
                this.foot.Dock = DockStyle.Bottom;
                this.Dock = DockStyle.Fill;

                // A TableLayoutPanel places children by cell, so the grid's cell and spans are
                // read before removal and reapplied to the wrapper. Otherwise the wrapper would go
                // into the next free cell.
                if (this.Parent is TableLayoutPanel)
                {
                    TableLayoutPanel tlp = (this.Parent as TableLayoutPanel);
                    TableLayoutPanelCellPosition p = tlp.GetCellPosition(this);
                    int rowspan = tlp.GetRowSpan(this);
                    int colspan = tlp.GetColumnSpan(this);
                    tlp.Controls.Remove(this);

                    tlp.Controls.Add(this.panel, p.Column, p.Row);
                    tlp.SetRowSpan(this.panel, rowspan);
                    tlp.SetColumnSpan(this.panel, colspan);
                }
                else if (this.Parent != null)
                {
                    // In any other container the copied bounds, dock and anchor keep the wrapper
                    // where the grid was.
                    Control parent = this.Parent;
                    parent.Controls.Remove(this);
                    parent.Controls.Add(this.panel);
                }


                // The wrapper now carries the border, so the grid drops its own to avoid a double
                // frame.
                this.BorderStyle = BorderStyle.None;
                this.panel.BringToFront();
                this.panel.Controls.Add(this);

                this.panel.Controls.Add(this.foot);
                
                

            }

        }

        /// <summary>
        /// 创建相应数量的合计列
        /// </summary>
        public void CreateSumBoxes()
        {

            // Old boxes are detached from foot and disposed before the table is cleared, so
            // repeated calls do not pile up labels.
            foreach (Control control in sumBoxHash.Values)
            {
                this.foot.Controls.Remove(control);
                control.Dispose();
            }
            sumBoxHash.Clear();

            this.sumRowHeaderLabel.ForeColor = System.Drawing.Color.Black;
            this.sumRowHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sumRowHeaderLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sumRowHeaderLabel.Anchor = AnchorStyles.Left;
            this.sumRowHeaderLabel.TextAlign = ContentAlignment.MiddleRight;
            this.sumRowHeaderLabel.Height = 23;
            // 20 wide with the default row header width of 21. Docking in ResizeSumBoxes sets its
            // position, not Left.
            this.sumRowHeaderLabel.Width = this.RowHeadersWidth - 1;
            this.sumRowHeaderLabel.Text = "∑";
            this.sumRowHeaderLabel.Font = new Font("宋体", 9, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(134)));
            this.sumRowHeaderLabel.Margin = Padding.Empty;
            this.sumRowHeaderLabel.Padding = Padding.Empty;

            this.foot.Controls.Add(this.sumRowHeaderLabel);


            // One box per column in Columns order, hidden ones included; ResizeSumBoxes hides
            // those. Height follows RowTemplate.Height, and only X and Width are set later.
            foreach (DataGridViewColumn dgc in this.Columns)
            {
                Label tempBox = new Label();
                this.sumBoxHash.Add(dgc, tempBox);
                tempBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                tempBox.Top = 0;
                tempBox.ForeColor = System.Drawing.Color.Black;
                
                tempBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                tempBox.Height = this.RowTemplate.Height;
                tempBox.BringToFront();
                this.foot.Controls.Add(tempBox);
            }
            ResizeSumBoxes();
        }

        /// <summary>
        /// 根据表格列宽改变合计栏公式的大小
        /// </summary>
        private void ResizeSumBoxes()
        {
            // There is nothing to place until CreateSumBoxes has made a box for at least one
            // column.
            if (this.sumBoxHash.Count > 0)
            {
                // Suspending layout gathers the many bound changes into one layout pass, and the
                // finally block resumes it even if an exception occurs.
                this.SuspendLayout();
                try
                {
                    // Boxes start right of the Σ label: at x = 20 with RowHeadersWidth 21 and row
                    // headers shown, or at 0 with headers hidden.
                    int TrueHeaderGap = RowHeadersWidth - 1;
                    int sumRowHeaderWidth = RowHeadersVisible ? TrueHeaderGap : 0;
                    int sumRowHeaderPosition = RowHeadersVisible ? 0 : 0;
                    int sumX = sumRowHeaderPosition + sumRowHeaderWidth - 0;
                    if (sumRowHeaderWidth > 0)
                    {
                        // The Σ label docks to the same side the row headers are drawn on.
                        if (this.RightToLeft == RightToLeft.Yes)
                        {
                            if (sumRowHeaderLabel.Dock != DockStyle.Right)
                            {
                                sumRowHeaderLabel.Dock = DockStyle.Right;
                            }
                        }
                        else
                        {
                            if (sumRowHeaderLabel.Dock != DockStyle.Left)
                            {
                                sumRowHeaderLabel.Dock = DockStyle.Left;
                            }
                        }
                    }
                    else if (sumRowHeaderLabel.Visible)
                    {
                        sumRowHeaderLabel.Visible = false;
                    }

                    Rectangle oldBounds;
                    Label tempBox;
                    // sumX is each visible column's unscrolled left edge, and subtracting
                    // HorizontalScrollingOffset gives its on-screen left edge.
                    foreach (DataGridViewColumn dgc in this.Columns)
                    {
                        tempBox = (Label)sumBoxHash[dgc];
                        if (tempBox != null)
                        {
                            oldBounds = tempBox.Bounds;
                            if ((!dgc.Visible))
                            {
                                tempBox.Visible = false;

                            }
                            else
                            {
                                //调整坐标
                                int sumBoxX = sumX - HorizontalScrollingOffset;
                                int sumBoxWidth = dgc.Width;
                                // Clips a column scrolled partly under the Σ area. With sumX 20,
                                // offset 50 and width 100, x becomes -30, so the width is cut by
                                // 50 to 50 and x is set to 20.
                                if (sumBoxX < sumRowHeaderWidth + sumRowHeaderPosition)
                                {
                                    sumBoxWidth -= (sumRowHeaderWidth + sumRowHeaderPosition) - sumBoxX;
                                    sumBoxX = sumRowHeaderWidth + sumRowHeaderPosition;
                                }
                                // Clips at the grid's right edge: x 300 with width 150 in a
                                // 400-wide grid gives width 100.
                                if (sumBoxX + sumBoxWidth > this.Width)
                                {
                                    sumBoxWidth = this.Width - sumBoxX;
                                }
                                // Slivers under 4 pixels are hidden. A column scrolled fully off
                                // the left also lands here with a negative width, e.g. sumX 20,
                                // offset 200 and width 100 give -100.
                                if (sumBoxWidth < 4)
                                {
                                    if (tempBox.Visible)
                                    {
                                        tempBox.Visible = false;
                                    }
                                }
                                else
                                {
                                    // Mirrors x within the grid's width: x 20 with width 50 in a
                                    // 400-wide grid becomes 330.
                                    if (this.RightToLeft == RightToLeft.Yes)
                                    {
                                        sumBoxX = Width - sumBoxX - sumBoxWidth;
                                    }
                                    // Only X and Width are changed, and only when they differ; Top
                                    // and Height keep their creation values.
                                    if (tempBox.Left != sumBoxX || tempBox.Width != sumBoxWidth)
                                    {
                                        tempBox.SetBounds(sumBoxX, 0, sumBoxWidth, 0, BoundsSpecified.X | BoundsSpecified.Width);
                                    }
                                    if (!tempBox.Visible)
                                    {
                                        tempBox.Visible = true;
                                    }
                                }

                                // Advances by the full column width, not the clipped one, so later
                                // columns stay aligned.
                                sumX = sumX + dgc.Width;





                                // Repaints only when the bounds actually moved.
                                if (oldBounds != tempBox.Bounds)
                                {
                                    tempBox.Invalidate();
                                }
                            }
                        }
                    }
                }
                finally
                {
                    this.ResumeLayout();
                }
            }
        }


        /// <summary>
        /// Returns the matching box's Tag as text. The result is "0" when SumColumns is empty or
        /// the box has no total yet, and an empty string when no column has that Name. If several
        /// columns share the Name, the last one enumerated wins.
        /// </summary>
        public string GetSumValue(string sumName)
        {
            string sum = "";
            if (sumColumns == null || sumColumns == "")
            {
                return "0";
            }
            foreach (DataGridViewColumn dgc in sumBoxHash.Keys)
            {
                if (dgc.Name == sumName)
                {
                    Label sumLabel = (Label)sumBoxHash[dgc];
                    sum = sumLabel.Tag == null ? "0" : sumLabel.Tag.ToString();
                }
            }
            return sum;
        }
        public void CalcSum()
        {
            if (sumColumns == null || sumColumns == "")
            {
                return;
            }
            // Splits on ASCII and full-width commas; empty entries such as those from "A,,B" are
            // dropped.
            string[] sumColumn = SumColumns.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
            // Boxes with text are reset to Tag 0. A fresh box keeps a null Tag, which
            // Convert.ToDecimal and Convert.ToInt64 read as 0, so every total starts from zero.
            foreach (Label v in this.sumBoxHash.Values)
            {
                if (v.Text != "")
                {
                    v.Tag = 0;
                    v.Text = "";
                }
            }
            // Every cell is checked against every box and every listed name. A cell counts only
            // when its OwningColumn is that box's column and that column's Name is listed.
            foreach (DataGridViewRow row in this.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    foreach (DataGridViewColumn dgc in this.sumBoxHash.Keys)
                    {
                        foreach (string s in sumColumn)
                        {
                            if (dgc.Name == s && cell.OwningColumn.Equals(dgc))
                            {
                                Label sumLabel = (Label)sumBoxHash[dgc];
                                // Null and DBNull cells are skipped, but other values must
                                // convert; a non-numeric string makes Convert.ToDecimal throw.
                                if (sumLabel != null && cell.Value != null && !(cell.Value is DBNull))
                                {
                                    // Decimal columns, fractional numbers and text add up as
                                    // decimal; whole numbers add up as Int64.
                                    // Mono leaves a bound column's ValueType empty, so the
                                    // value itself is looked at as well.
                                    if (cell.OwningColumn.ValueType == typeof(decimal) || cell.Value is decimal || cell.Value is double || cell.Value is float || cell.Value is string)
                                    {
                                        sumLabel.Tag = Convert.ToDecimal(sumLabel.Tag) + Convert.ToDecimal(cell.Value);
                                    }
                                    else
                                    {
                                        // An Int64 Tag of 5 plus a cell value of 3 gives 8 as
                                        // Int64.
                                        sumLabel.Tag = Convert.ToInt64(sumLabel.Tag) + Convert.ToInt64(cell.Value);
                                    }
                                    // Applies the column's DefaultCellStyle.Format, e.g. "N2"
                                    // turns 1234.5m into "1,234.50" under en-US. An empty Format
                                    // yields "{0:}", which gives the value's plain ToString().
                                    sumLabel.Text = string.Format("{0:" + cell.OwningColumn.DefaultCellStyle.Format + "}", sumLabel.Tag);
                                }
                            }
                        }

                    }
                }
            }


        }


        //计算并设置合计列
        public void LayoutSumCol()
        {

            //设置并显示panelFoot基本属性
            panelFoot.Size = new System.Drawing.Size(this.Width, 28);
            // Sets panelFoot one pixel up into the grid's bottom edge inside the grid's parent, so
            // Parent must not be null. Each call adds a new Σ label and new column labels without
            // removing earlier ones.
            panelFoot.Location = new Point(this.Left, this.Top + this.Height - 1);
            panelFoot.BorderStyle = BorderStyle.Fixed3D;
            panelFoot.BringToFront();
            this.Parent.Controls.Add(panelFoot);

            //显示"合计："
            Label lab0 = new Label();
            lab0.Size = new System.Drawing.Size(this.RowHeadersWidth - 2, 20);
            lab0.Text = "∑";
            lab0.TextAlign = ContentAlignment.BottomCenter;
            lab0.BackColor = System.Drawing.Color.Azure;
            lab0.BringToFront();
            panelFoot.Controls.Add(lab0);

            //设置并显示panelInFoot基本属性
            panelInFoot.Size = new System.Drawing.Size(10000, 28);
            // The strip is fixed at 10000 pixels wide, so labels placed past that are cut off.
            panelInFoot.BorderStyle = BorderStyle.None;
            panelInFoot.BackColor = SystemColors.Control;
            panelInFoot.BringToFront();
            panelFoot.Controls.Add(panelInFoot);

            //计算求和标签的位置
            pointLabTotal = new Point(lab0.Location.X + lab0.Width, 3);

            //显示合计标签
            int pLeft = pointLabTotal.X;
            // Labels are named labTotal0, labTotal1 and so on by index, and are placed edge to
            // edge. The Σ label is 19 wide (21 - 2) at x 0, so column widths 80 and 60 give lefts
            // 19, 99 and then 159. Hidden columns take their full width here.
            for (int i = 0; i < this.Columns.Count; i++)
            {
                Label labValue = new Label();
                labValue.Location = new Point(pLeft, 3);
                labValue.Size = new System.Drawing.Size(this.Columns[i].Width, 20);
                labValue.Name = "labTotal" + i.ToString();
                labValue.Text = "";
                labValue.TextAlign = ContentAlignment.MiddleLeft;
                labValue.BackColor = System.Drawing.Color.Azure;
                labValue.BorderStyle = BorderStyle.Fixed3D;
                labValue.BringToFront();
                panelInFoot.Controls.Add(labValue);
                pLeft = labValue.Left + labValue.Width;
            }

        }
        //计算并设置合计列
        public void LayoutSumCol(Panel panel)
        {
            //显示"合计："
            Label lab0 = new Label();
            // Same layout into a caller's panel, but with labels 23 high at y 2 and no colours
            // set. Only panelInFoot is cleared first; the Σ label added to panel is not.
            lab0.Size = new System.Drawing.Size(this.RowHeadersWidth - 2, 20);
            lab0.Text = "∑";
            lab0.TextAlign = ContentAlignment.BottomCenter;
            lab0.BringToFront();
            panel.Controls.Add(lab0);

            //设置并显示panelInFoot基本属性
            panelInFoot.Size = new System.Drawing.Size(10000, 28);
            panelInFoot.BorderStyle = BorderStyle.None;
            panelInFoot.BringToFront();
            panel.Controls.Add(panelInFoot);

            //计算求和标签的位置
            pointLabTotal = new Point(lab0.Location.X + lab0.Width, 2);
            panelInFoot.Controls.Clear();
            //显示合计标签
            int pLeft = pointLabTotal.X;
            for (int i = 0; i < this.Columns.Count; i++)
            {
                Label labValue = new Label();
                labValue.Location = new Point(pLeft, 2);
                // A hidden column gets width 0, so pLeft does not advance and the next label
                // closes up.
                labValue.Size = Columns[i].Visible ? new System.Drawing.Size(this.Columns[i].Width, 23) : new System.Drawing.Size(0, 23);
                labValue.Name = "labTotal" + i.ToString();
                labValue.Text = "";
                labValue.TextAlign = ContentAlignment.MiddleLeft;
                labValue.BorderStyle = BorderStyle.Fixed3D;
                labValue.BringToFront();
                panelInFoot.Controls.Add(labValue);
                pLeft = labValue.Left + labValue.Width;
            }

        }

        /// <summary>
        /// Appends to listFilter with no duplicate check.
        /// </summary>
        public void AddFilterColumns(string strfilter)
        {
            this.listFilter.Add(strfilter);
        }


        /// <summary>
        /// Nothing happens before initialization; all the work is done in EndInit.
        /// </summary>
        public void BeginInit()
        {

        }

        /// <summary>
        /// By now the grid's properties and Parent are set, so ChangeParent can copy them to the
        /// wrapper.
        /// </summary>
        public void EndInit()
        {
            //脱离设计阶段后，改变parent

            ChangeParent();

        }
    }
}
