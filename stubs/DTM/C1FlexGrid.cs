// Stand-in for the outside grid library C1.Win.C1FlexGrid, serving only what DTMTreeControl uses:
// a grid control whose columns come from a ColumnInfo string (names, hidden columns), whose
// cells are read and written by row and column name, which draws one column as a tree of node
// rows indented by level, and which selects one row by mouse or keys and then raises
// RowColChange. It draws itself with plain GDI+; rows and cells may be set before a handle exists.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>The grid's border: none, or a 1-pixel line (the default).</summary>
    public enum BorderStyleEnum { None, FixedSingle }
}

namespace C1.Win.C1FlexGrid
{
    using C1.Win.C1FlexGrid.Util.BaseControls;

    /// <summary>The focus rectangle around the current row: the grid draws none.</summary>
    public enum FocusRectEnum { None }

    /// <summary>What the selection covers: a whole row, highlighted.</summary>
    public enum SelectionModeEnum { Row }

    /// <summary>
    /// A grid of rows and named columns. One column (Tree.Column) is drawn as a tree: node rows are
    /// indented by Tree.Indent per level and show Tree.NodeImageExpanded before their text. Clicking a
    /// row or pressing Up, Down, Home or End selects a row; a change of the selection raises
    /// RowColChange, and RowSel is then the selected row (-1 when there is none).
    /// </summary>
    public class C1FlexGrid : Control, ISupportInitialize
    {
        private const int DEFAULT_COLUMN_WIDTH = 100;

        private Column[] m_Columns = new Column[0];
        private string m_ColumnInfo = "";
        private string m_StyleInfo = "";
        private bool m_Initializing = false;
        private BorderStyleEnum m_BorderStyle = BorderStyleEnum.FixedSingle;
        private bool m_ExtendLastCol = false;

        /// <summary>Raised after the selected row changed, by the user or by removing rows.</summary>
        public event EventHandler RowColChange;

        public C1FlexGrid()
        {
            Rows = new RowCollection(this);
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = true;
            ResizeRedraw = true;
            TabStop = true;
        }

        /// <summary>The rows: their count, height and number of fixed header rows.</summary>
        public RowCollection Rows { get; }

        /// <summary>Which column is drawn as a tree, its indent per level and its node images.</summary>
        public GridTree Tree { get; } = new GridTree();

        /// <summary>The selected row, or -1 when no row is selected.</summary>
        public int RowSel { get; private set; } = -1;

        public FocusRectEnum FocusRect { get; set; } = FocusRectEnum.None;

        public SelectionModeEnum SelectionMode { get; set; } = SelectionModeEnum.Row;

        /// <summary>Kept only: the grid never sorts.</summary>
        public bool ShowSort { get; set; } = true;

        /// <summary>None: no border; FixedSingle: a 1-pixel line around the grid.</summary>
        public BorderStyleEnum BorderStyle
        {
            get { return m_BorderStyle; }
            set { m_BorderStyle = value; Repaint(); }
        }

        /// <summary>Whether the last shown column is widened to fill the grid's width.</summary>
        public bool ExtendLastCol
        {
            get { return m_ExtendLastCol; }
            set { m_ExtendLastCol = value; Repaint(); }
        }

        /// <summary>The cell of a row in the named column; ArgumentException when no column has the name.</summary>
        public object this[int row, string columnName]
        {
            get { return Rows[row].Cells[ColumnIndex(columnName)]; }
            set { Rows[row].Cells[ColumnIndex(columnName)] = value; Repaint(); }
        }

        /// <summary>
        /// "count,…,Columns:i{Name:"…";Visible:False;…}\t…": the number of columns, then per column
        /// its name and whether it is shown. Other entries are ignored.
        /// </summary>
        public string ColumnInfo
        {
            get { return m_ColumnInfo; }
            set
            {
                m_ColumnInfo = value == null ? "" : value;
                int count;
                int.TryParse(m_ColumnInfo.Split(',')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out count);
                Column[] columns = Enumerable.Range(0, Math.Max(0, count)).Select(i => new Column()).ToArray();
                int start = m_ColumnInfo.IndexOf("Columns:", StringComparison.Ordinal);
                foreach (string entry in start < 0 ? new string[0] : m_ColumnInfo.Substring(start + 8).Split('\t'))
                {
                    int open = entry.IndexOf('{');
                    int index;
                    if (open > 0 && int.TryParse(entry.Substring(0, open), NumberStyles.Integer, CultureInfo.InvariantCulture, out index) && index >= 0 && index < count)
                    {
                        Hashtable items = ParseItems(entry.Substring(open + 1));
                        columns[index].Name = ((string)items["Name"] ?? "").Trim('"');
                        columns[index].Visible = !"False".Equals(items["Visible"]);
                    }
                }
                m_Columns = columns;
                Repaint();
            }
        }

        /// <summary>
        /// The style string. Of it only the back colour ("r, g, b") and the font size
        /// ("…, 8.25pt") of the Normal style are used; they set BackColor and the size of Font.
        /// </summary>
        public string StyleInfo
        {
            get { return m_StyleInfo; }
            set
            {
                m_StyleInfo = value == null ? "" : value;
                string normal = m_StyleInfo.Split('\t').FirstOrDefault(style => style.TrimStart().StartsWith("Normal{", StringComparison.Ordinal));
                Hashtable items = ParseItems(normal == null ? "" : normal.Substring(normal.IndexOf('{') + 1));
                string[] rgb = ((string)items["BackColor"] ?? "").Split(',');
                string[] font = ((string)items["Font"] ?? "").Split(',');
                string size = font[font.Length - 1].Trim();
                byte r, g, b;
                float points;
                if (rgb.Length == 3 && byte.TryParse(rgb[0].Trim(), out r) && byte.TryParse(rgb[1].Trim(), out g) && byte.TryParse(rgb[2].Trim(), out b))
                {
                    BackColor = Color.FromArgb(r, g, b);
                }
                if (size.EndsWith("pt", StringComparison.Ordinal) && float.TryParse(size.Substring(0, size.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out points) && points > 0)
                {
                    Font = new Font(Font.FontFamily, points, Font.Style);
                }
            }
        }

        public void BeginInit()
        {
            m_Initializing = true;
        }

        public void EndInit()
        {
            m_Initializing = false;
            Repaint();
        }

        private int ColumnIndex(string columnName)
        {
            int index = Array.FindIndex(m_Columns, column => string.Equals(column.Name, columnName, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new ArgumentException("No column is named '" + columnName + "'.", "columnName");
            }
            return index;
        }

        /// <summary>"Key:Value;Key:Value;}" → the trimmed values by key.</summary>
        private static Hashtable ParseItems(string body)
        {
            Hashtable items = new Hashtable();
            foreach (string item in body.TrimEnd('}').Split(';'))
            {
                int colon = item.IndexOf(':');
                if (colon > 0)
                {
                    items[item.Substring(0, colon).Trim()] = item.Substring(colon + 1).Trim();
                }
            }
            return items;
        }

        /// <summary>Repaints soon once there is a handle; posted, as cells may be set from another thread (label updates are).</summary>
        private void Repaint()
        {
            if (!m_Initializing && IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
        }

        /// <summary>Called by the rows after a change: drops a selection that is no longer a row.</summary>
        internal void RowsChanged()
        {
            if (RowSel >= Rows.Count || RowSel < Rows.Fixed)
            {
                SelectRow(-1);
            }
            Repaint();
        }

        private void SelectRow(int row)
        {
            if (row != RowSel)
            {
                RowSel = row;
                Repaint();
                RowColChange?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Home || keyData == Keys.End || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int first = Rows.Fixed;
            int last = Rows.Count - 1;
            if (e.Handled || e.Modifiers != Keys.None || last < first)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Up: SelectRow(RowSel < 0 ? first : Math.Max(first, RowSel - 1)); break;
                case Keys.Down: SelectRow(RowSel < 0 ? first : Math.Min(last, RowSel + 1)); break;
                case Keys.Home: SelectRow(first); break;
                case Keys.End: SelectRow(last); break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int row = (e.Y - BorderWidth) / Rows.DefaultSize;
            if (e.Button == MouseButtons.Left && e.Y >= BorderWidth && row >= Rows.Fixed && row < Rows.Count)
            {
                SelectRow(row);
            }
        }

        private int BorderWidth
        {
            get { return m_BorderStyle == BorderStyleEnum.None ? 0 : 1; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int border = BorderWidth;
            int height = Rows.DefaultSize;
            Rectangle inner = new Rectangle(border, border, ClientSize.Width - 2 * border, ClientSize.Height - 2 * border);
            int[] widths = new int[m_Columns.Length];
            int used = 0;
            int lastShown = -1;
            for (int c = 0; c < widths.Length; c++)
            {
                widths[c] = m_Columns[c].Visible ? DEFAULT_COLUMN_WIDTH : 0;
                used += widths[c];
                lastShown = widths[c] > 0 ? c : lastShown;
            }
            if (m_ExtendLastCol && lastShown >= 0 && used < inner.Width)
            {
                widths[lastShown] += inner.Width - used;
                used = inner.Width;
            }
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                for (int r = 0; r < Rows.Count && border + r * height < inner.Bottom; r++)
                {
                    bool selected = r == RowSel && SelectionMode == SelectionModeEnum.Row;
                    bool isFixed = r < Rows.Fixed;
                    using (SolidBrush back = new SolidBrush(selected ? SystemColors.Highlight : isFixed ? SystemColors.Control : BackColor))
                    using (SolidBrush fore = new SolidBrush(selected ? SystemColors.HighlightText : isFixed ? SystemColors.ControlText : ForeColor))
                    {
                        g.FillRectangle(back, border, border + r * height, Math.Min(used, inner.Width), height);
                        for (int c = 0, x = border; c < widths.Length; x += widths[c], c++)
                        {
                            PaintCell(g, Rows[r], c, Rectangle.Intersect(new Rectangle(x, border + r * height, widths[c], height), inner), fore, format);
                        }
                    }
                }
            }
            if (border > 0)
            {
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        /// <summary>Draws a cell's text; in the tree column a node row is indented and shows the node image first.</summary>
        private void PaintCell(Graphics g, Row row, int column, Rectangle cell, Brush fore, StringFormat format)
        {
            bool node = column == Tree.Column && row.IsNode;
            int indent = 2 + (node ? Tree.Indent * Math.Max(0, row.Node.Level) : 0);
            Image image = Tree.NodeImageExpanded;
            if (cell.Width <= 0 || cell.Height <= 0)
            {
                return;
            }
            g.SetClip(cell);
            if (node && image != null && image.Height > 0)
            {
                int imageHeight = Math.Min(image.Height, Rows.DefaultSize);
                int imageWidth = image.Width * imageHeight / image.Height;
                g.DrawImage(image, cell.X + indent, cell.Y + (Rows.DefaultSize - imageHeight) / 2, imageWidth, imageHeight);
                indent += imageWidth + 2;
            }
            object value = row.Cells[column];
            if (value != null && cell.Width > indent)
            {
                RectangleF area = new RectangleF(cell.X + indent, cell.Y, cell.Width - indent, Rows.DefaultSize);
                g.DrawString(Convert.ToString(value, CultureInfo.CurrentCulture), Font, fore, area, format);
            }
            g.ResetClip();
        }

        private class Column
        {
            public string Name = "";
            public bool Visible = true;
        }
    }

    /// <summary>The grid's rows, in order; the first Fixed of them are header rows that cannot be selected.</summary>
    public class RowCollection
    {
        private C1FlexGrid m_Grid;
        private ArrayList m_Rows = new ArrayList();
        private int m_DefaultSize = 17;
        private int m_Fixed = 0;

        internal RowCollection(C1FlexGrid grid)
        {
            m_Grid = grid;
        }

        public Row this[int index]
        {
            get { return (Row)m_Rows[index]; }
        }

        /// <summary>The number of rows; setting it removes rows from the end or adds empty ones.</summary>
        public int Count
        {
            get { return m_Rows.Count; }
            set
            {
                m_Rows.RemoveRange(Math.Min(value, m_Rows.Count), m_Rows.Count - Math.Min(value, m_Rows.Count));
                while (m_Rows.Count < value)
                {
                    m_Rows.Add(new Row());
                }
                m_Grid.RowsChanged();
            }
        }

        /// <summary>The height of every row in pixels.</summary>
        public int DefaultSize
        {
            get { return m_DefaultSize; }
            set { m_DefaultSize = Math.Max(1, value); m_Grid.RowsChanged(); }
        }

        public int Fixed
        {
            get { return m_Fixed; }
            set { m_Fixed = Math.Max(0, value); m_Grid.RowsChanged(); }
        }

        /// <summary>Appends an empty row and returns it.</summary>
        public Row Add()
        {
            Row row = new Row();
            m_Rows.Add(row);
            m_Grid.RowsChanged();
            return row;
        }
    }

    /// <summary>One row: its cells, and whether it is a tree node (with the node's level).</summary>
    public class Row
    {
        internal readonly Hashtable Cells = new Hashtable();

        public bool IsNode { get; set; }

        public Node Node { get; } = new Node();
    }

    /// <summary>The tree node of a row: its level (0 = top).</summary>
    public class Node
    {
        public int Level { get; set; }
    }

    /// <summary>The tree column (-1 = none), the indent per level in pixels, and the node images.</summary>
    public class GridTree
    {
        public int Column { get; set; } = -1;

        public int Indent { get; set; } = 16;

        /// <summary>Kept only: nodes are never collapsed.</summary>
        public Image NodeImageCollapsed { get; set; }

        /// <summary>Drawn before the text of a node row in the tree column.</summary>
        public Image NodeImageExpanded { get; set; }
    }
}
