// Stand-in for the Glacial list control (namespace GlacialComponents.Controls), written from its callers: a self-painted list with columns, rows, selection, click events and sorting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace GlacialComponents.Controls
{
    public enum GLActivatedEmbeddedTypes { None }
    public enum GLControlStyles { Normal }
    /// <summary>
    /// This stub defines only gridBoth, and OnPaint draws both horizontal and vertical lines
    /// whatever GridLines holds. The library's GLGridLines also offers vertical-only,
    /// horizontal-only and no lines, and its control draws the lines that are chosen.
    /// </summary>
    public enum GLGridLines { gridBoth }
    public enum GLGridLineStyles { gridSolid }
    public enum GLGridTypes { gridOnExists }
    /// <summary>
    /// SortType is stored but never read, so this stub always runs its own insertion sort. The
    /// library offers further sort types and uses the one that SortType selects.
    /// </summary>
    public enum SortTypes { InsertionSort }
    /// <summary>
    /// Only Ascending exists here, and SortColumn never reads its direction argument, so it always
    /// sorts ascending. The library also has Descending and sorts in the direction it is given.
    /// </summary>
    public enum SortDirections { Ascending }

    public class GLColumn
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public int Width { get; set; } = 100;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public bool NumericSort { get; set; }
        public bool CheckBoxes { get; set; }
        public int ImageIndex { get; set; } = -1;
        public GLActivatedEmbeddedTypes ActivatedEmbeddedType { get; set; }
    }

    public class GLSubItem
    {
        public string Text { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        internal bool m_bChecked;
    }

    public class GLItem
    {
        public GLSubItem[] SubItems { get; }
        internal bool m_bSelected;

        internal GLItem(int i_nColumns)
        {
            SubItems = new GLSubItem[Math.Max(i_nColumns, 1)];
            for (int i = 0; i < SubItems.Length; i++)
                SubItems[i] = new GLSubItem();
        }
    }

    public class GLItemCollection : List<GLItem>
    {
        private readonly GlacialList m_glList;

        internal GLItemCollection(GlacialList i_glList) { m_glList = i_glList; }

        public GLItem Add(string i_szText)
        {
            GLItem item = new GLItem(m_glList.Columns.Count);
            item.SubItems[0].Text = i_szText;
            Add(item);
            m_glList.Invalidate();
            return item;
        }

        public new void Clear()
        {
            base.Clear();
            m_glList.Invalidate();
        }
    }

    public class ClickEventArgs : EventArgs
    {
        public int ItemIndex { get; }
        public ClickEventArgs(int i_nItemIndex) { ItemIndex = i_nItemIndex; }
    }

    public class GlacialList : Control
    {
        public delegate void ClickedEventHandler(object source, ClickEventArgs e);
        public event ClickedEventHandler SelectedIndexChanged;

        public List<GLColumn> Columns { get; } = new List<GLColumn>();
        public GLItemCollection Items { get; }

        public bool AllowColumnResize { get; set; } = true;
        public bool AllowMultiselect { get; set; }
        public Color AlternateBackground { get; set; } = Color.DarkGreen;
        public bool AlternatingColors { get; set; }
        public bool AutoHeight { get; set; } = true;
        public GLControlStyles ControlStyle { get; set; }
        public bool FullRowSelect { get; set; } = true;
        public Color GridColor { get; set; } = Color.LightGray;
        public GLGridLines GridLines { get; set; }
        public GLGridLineStyles GridLineStyle { get; set; }
        public GLGridTypes GridTypes { get; set; }
        public int HeaderHeight { get; set; } = 22;
        public bool HeaderVisible { get; set; } = true;
        public bool HeaderWordWrap { get; set; }
        public bool HotColumnTracking { get; set; }
        public bool HotItemTracking { get; set; }
        public Color HotTrackingColor { get; set; } = Color.LightGray;
        public bool HoverEvents { get; set; }
        public int HoverTime { get; set; } = 1;
        public ImageList ImageList { get; set; }
        public int ItemHeight { get; set; } = 17;
        public bool ItemWordWrap { get; set; }
        public bool Selectable { get; set; } = true;
        public Color SelectedTextColor { get; set; } = Color.White;
        public Color SelectionColor { get; set; } = Color.DarkBlue;
        public bool ShowBorder { get; set; } = true;
        public bool ShowFocusRect { get; set; }
        public SortTypes SortType { get; set; }
        public Color SuperFlatHeaderColor { get; set; } = Color.White;

        private bool m_bStretchToFit;
        public bool BackgroundStretchToFit
        {
            get { return m_bStretchToFit; }
            set { m_bStretchToFit = value; BackgroundImageLayout = value ? ImageLayout.Stretch : ImageLayout.Tile; }
        }

        private readonly VScrollBar m_sbV = new VScrollBar();
        private int m_nHotRow = -1, m_nHotCol = -1, m_nResizeCol = -1, m_nFocusRow = -1;

        public GlacialList()
        {
            Items = new GLItemCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            m_sbV.Visible = false;
            m_sbV.ValueChanged += (s, e) => Invalidate();
            Controls.Add(m_sbV);
        }

        public ArrayList SelectedIndicies
        {
            get
            {
                ArrayList list = new ArrayList();
                for (int i = 0; i < Items.Count; i++)
                    if (Items[i].m_bSelected) list.Add(i);
                return list;
            }
        }

        public ArrayList SelectedItems
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (int i in SelectedIndicies) list.Add(Items[i]);
                return list;
            }
        }

        // Stable insertion sort on the column's text, as numbers when the column says so.
        public void SortColumn(int i_nColumn, SortDirections i_sdDirection)
        {
            bool bNumeric = Columns[i_nColumn].NumericSort;
            for (int i = 1; i < Items.Count; i++)
            {
                GLItem item = Items[i];
                int j = i - 1;
                while (j >= 0 && Compare(Items[j], item, i_nColumn, bNumeric) > 0)
                {
                    Items[j + 1] = Items[j];
                    j--;
                }
                Items[j + 1] = item;
            }
            Invalidate();
        }

        private static int Compare(GLItem i_a, GLItem i_b, int i_nColumn, bool i_bNumeric)
        {
            string a = i_a.SubItems[i_nColumn].Text, b = i_b.SubItems[i_nColumn].Text;
            double da, db;
            if (i_bNumeric && double.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out da) && double.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out db))
                return da.CompareTo(db);
            return string.Compare(a, b, StringComparison.CurrentCulture);
        }

        private int RowHeight => AutoHeight ? Math.Max(ItemHeight, Font.Height + 2) : ItemHeight;
        private int Top0 => HeaderVisible ? HeaderHeight : 0;
        private int TopRow => m_sbV.Visible ? m_sbV.Value : 0;

        private int RowAt(int i_nY)
        {
            if (i_nY < Top0) return -1;
            int row = (i_nY - Top0) / RowHeight + TopRow;
            return row < Items.Count ? row : -1;
        }

        private int ColumnAt(int i_nX, out int o_nLeft)
        {
            o_nLeft = 0;
            for (int c = 0; c < Columns.Count; o_nLeft += Columns[c].Width, c++)
                if (i_nX < o_nLeft + Columns[c].Width) return c;
            return -1;
        }

        private void UpdateScrollBar()
        {
            int visible = Math.Max(1, (ClientSize.Height - Top0) / RowHeight);
            m_sbV.Visible = Items.Count > visible;
            m_sbV.SetBounds(ClientSize.Width - m_sbV.Width, 0, m_sbV.Width, ClientSize.Height);
            m_sbV.Maximum = Math.Max(0, Items.Count - 1);
            m_sbV.LargeChange = visible;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int left, col = ColumnAt(e.X, out left);
            if (HeaderVisible && e.Y < HeaderHeight)
            {
                if (AllowColumnResize && col >= 0 && e.X > left + Columns[col].Width - 4) m_nResizeCol = col;
                else if (AllowColumnResize && col > 0 && e.X < left + 4) m_nResizeCol = col - 1;
                return;
            }
            int row = RowAt(e.Y);
            if (row >= 0 && Selectable)
            {
                bool bToggle = AllowMultiselect && (ModifierKeys & Keys.Control) != 0;
                if (!bToggle)
                    foreach (GLItem item in Items) item.m_bSelected = false;
                Items[row].m_bSelected = !bToggle || !Items[row].m_bSelected;
                m_nFocusRow = row;
                if (col >= 0 && Columns[col].CheckBoxes && e.X < left + 16)
                    Items[row].SubItems[col].m_bChecked = !Items[row].SubItems[col].m_bChecked;
                Invalidate();
            }
            SelectedIndexChanged?.Invoke(this, new ClickEventArgs(row));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int left, col = ColumnAt(e.X, out left);
            if (m_nResizeCol >= 0)
            {
                int x0 = 0;
                for (int c = 0; c < m_nResizeCol; c++) x0 += Columns[c].Width;
                Columns[m_nResizeCol].Width = Math.Max(4, e.X - x0);
                Invalidate();
                return;
            }
            int row = RowAt(e.Y);
            if ((HotItemTracking || HotColumnTracking) && (row != m_nHotRow || col != m_nHotCol)) Invalidate();
            m_nHotRow = row;
            m_nHotCol = col;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_nResizeCol = -1;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (m_sbV.Visible)
                m_sbV.Value = Math.Max(0, Math.Min(m_sbV.Maximum - m_sbV.LargeChange + 1, m_sbV.Value - Math.Sign(e.Delta) * 3));
        }

        private static TextFormatFlags Flags(ContentAlignment i_caAlign, bool i_bWrap)
        {
            TextFormatFlags f = i_bWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            string s = i_caAlign.ToString();
            if (s.EndsWith("Center")) f |= TextFormatFlags.HorizontalCenter;
            else if (s.EndsWith("Right")) f |= TextFormatFlags.Right;
            if (s.StartsWith("Middle")) f |= TextFormatFlags.VerticalCenter;
            else if (s.StartsWith("Bottom")) f |= TextFormatFlags.Bottom;
            return f;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UpdateScrollBar();
            Graphics g = e.Graphics;
            int rowH = RowHeight, width = 0, top = TopRow;
            foreach (GLColumn c in Columns) width += c.Width;
            int last = Math.Min(Items.Count, top + (ClientSize.Height - Top0) / rowH + 1);

            for (int r = top; r < last; r++)
            {
                GLItem item = Items[r];
                int y = Top0 + (r - top) * rowH, x = 0;
                for (int c = 0; c < Columns.Count && c < item.SubItems.Length; x += Columns[c].Width, c++)
                {
                    GLSubItem sub = item.SubItems[c];
                    Rectangle rc = new Rectangle(x, y, Columns[c].Width, rowH);
                    bool bSel = item.m_bSelected && (FullRowSelect || c == 0);
                    Color back = !sub.BackColor.IsEmpty ? sub.BackColor
                        : bSel ? SelectionColor
                        : (HotItemTracking && r == m_nHotRow) || (HotColumnTracking && c == m_nHotCol) ? HotTrackingColor
                        : AlternatingColors && r % 2 == 1 ? AlternateBackground : Color.Empty;
                    if (!back.IsEmpty)
                        using (SolidBrush br = new SolidBrush(back)) g.FillRectangle(br, rc);
                    if (Columns[c].CheckBoxes)
                    {
                        ControlPaint.DrawCheckBox(g, x + 2, y + (rowH - 13) / 2, 13, 13, sub.m_bChecked ? ButtonState.Checked : ButtonState.Normal);
                        rc = new Rectangle(x + 16, y, rc.Width - 16, rowH);
                    }
                    TextRenderer.DrawText(g, sub.Text, Font, rc, bSel ? SelectedTextColor : ForeColor, Flags(Columns[c].TextAlignment, ItemWordWrap));
                }
                if (ShowFocusRect && Focused && r == m_nFocusRow)
                    ControlPaint.DrawFocusRectangle(g, new Rectangle(0, y, width, rowH));
            }

            // Grid lines where rows exist, both directions.
            using (Pen pen = new Pen(GridColor) { DashStyle = DashStyle.Solid })
            {
                int bottom = Top0 + (last - top) * rowH;
                for (int y = Top0 + rowH; y <= bottom; y += rowH) g.DrawLine(pen, 0, y - 1, width, y - 1);
                for (int c = 0, x = 0; c < Columns.Count; c++) { x += Columns[c].Width; g.DrawLine(pen, x - 1, Top0, x - 1, bottom); }
            }

            if (HeaderVisible)
                for (int c = 0, x = 0; c < Columns.Count; x += Columns[c].Width, c++)
                {
                    Rectangle rc = new Rectangle(x, 0, Columns[c].Width, HeaderHeight);
                    ControlPaint.DrawButton(g, rc, ButtonState.Normal);
                    if (HotColumnTracking && c == m_nHotCol)
                        using (SolidBrush br = new SolidBrush(HotTrackingColor)) g.FillRectangle(br, Rectangle.Inflate(rc, -2, -2));
                    rc.Inflate(-3, 0);
                    if (ImageList != null && Columns[c].ImageIndex >= 0 && Columns[c].ImageIndex < ImageList.Images.Count)
                    {
                        ImageList.Draw(g, rc.X, (HeaderHeight - ImageList.ImageSize.Height) / 2, Columns[c].ImageIndex);
                        rc = new Rectangle(rc.X + ImageList.ImageSize.Width + 2, 0, rc.Width - ImageList.ImageSize.Width - 2, HeaderHeight);
                    }
                    TextRenderer.DrawText(g, Columns[c].Text, Font, rc, ForeColor, Flags(Columns[c].TextAlignment, HeaderWordWrap));
                }

            if (ShowBorder)
                ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.SunkenOuter);
        }
    }
}
