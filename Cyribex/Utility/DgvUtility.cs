using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace Cyribex.Utility
{
    public class DgvUtility
    {

        public static void FormatDataGridView(string xmlName, bool showContextMenu, DataGridView grid)
        {
            // For example, xmlName "Orders.xml" resolves to Config\DataGridViewStyle\Orders.xml
            // under Application.StartupPath.
            string styleXmlPath = Application.StartupPath + "\\Config\\DataGridViewStyle\\" + xmlName;
            FileInfo f = new FileInfo(styleXmlPath);
            if (f.Exists)
            {
                ResetColumnFromXML(grid, styleXmlPath);
            }
            else
            {
                // Only a grid with no columns is switched to auto-generation.
                if (grid.Columns.Count == 0) { grid.AutoGenerateColumns = true; }
            }
            if (showContextMenu)
            {
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                ToolStripMenuItem item0 = new ToolStripMenuItem("列编辑器");
                contextMenu.Items.Add(item0);
                ToolStripMenuItem item = new ToolStripMenuItem("自适应列宽");
                contextMenu.Items.Add(item);
                // A new menu is made for each call, and the shared handler tells grids apart by
                // SourceControl.
                contextMenu.ItemClicked += new ToolStripItemClickedEventHandler(contextMenu_ItemClicked);
                grid.ContextMenuStrip = contextMenu;
            }




        }


        /// <summary>
        /// Starts at grid.Parent, which must not be null, and climbs while the next parent has a
        /// non-empty Name. It returns the name of the highest control reached.
        /// </summary>
        public static string FindParentFormName(DataGridView grid)
        {
            //向上查找父窗体
            Control ctl = grid.Parent;
            while (ctl.Parent != null)
            {
                if (!string.IsNullOrEmpty(ctl.Parent.Name))
                {
                    ctl = ctl.Parent;
                }
                else
                {
                    break;
                }
            }
            return ctl.Name;
        }
        //从xml文件中重置Column
        private static void ResetColumnFromXML(DataGridView grid, string path)
        {
            // Existing columns are dropped first. With XmlResolver null, Load resolves no external
            // resources.
            grid.Columns.Clear();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            // Each Column child of the root must carry every attribute read below. DisplayIndex,
            // Width, ReadOnly and Visible must parse, or the call throws.
            XmlNodeList colNodes = doc.DocumentElement.SelectNodes("Column");
            foreach (XmlNode colNode in colNodes)
            {
                DataGridViewColumn column;
                // Any unlisted ColumnType falls back to a text box column.
                switch (colNode.Attributes["ColumnType"].Value)
                {
                    case "System.Windows.Forms.DataGridViewButtonColumn":
                        column = new DataGridViewButtonColumn();
                        break;
                    case "System.Windows.Forms.DataGridViewCheckBoxColumn":
                        column = new DataGridViewCheckBoxColumn();
                        break;
                    case "System.Windows.Forms.DataGridViewComboBoxColumn":
                        column = new DataGridViewComboBoxColumn();
                        break;
                    case "System.Windows.Forms.DataGridViewImageColumn":
                        column = new DataGridViewImageColumn();
                        break;
                    case "System.Windows.Forms.DataGridViewLinkColumn":
                        column = new DataGridViewLinkColumn();
                        break;
                    default:
                        column = new DataGridViewTextBoxColumn();
                        break;

                }

                column.Name = colNode.Attributes["Name"].Value;
                column.HeaderText = colNode.Attributes["HeaderText"].Value;
                column.DataPropertyName = colNode.Attributes["DataPropertyName"].Value;
                column.DefaultCellStyle.Format = colNode.Attributes["Format"].Value;
                column.DisplayIndex = int.Parse(colNode.Attributes["DisplayIndex"].Value);
                column.Width = int.Parse(colNode.Attributes["Width"].Value);
                column.ReadOnly = bool.Parse(colNode.Attributes["ReadOnly"].Value);
                column.Visible = bool.Parse(colNode.Attributes["Visible"].Value);

                grid.Columns.Add(column);
            }

        }

        private static void contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //获得发送对象
            ContextMenuStrip menu = sender as ContextMenuStrip;

            //获得sonderControl
            DataGridView parentGrid = (menu.SourceControl as DataGridView);
            string text = e.ClickedItem.Text;

            switch (text)
            {
                case "自适应列宽":
                    parentGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    break;
                case "列编辑器":
                    Cyribex.FormLibrary.FormSetColumn form = new Cyribex.FormLibrary.FormSetColumn();
                    if (form.ShowDialog(null) == DialogResult.OK)
                    {
                    }
                    // A form shown with ShowDialog is not disposed on close, so it is disposed
                    // here.
                    form.Dispose();

                    break;
            }


        }



    }
}
