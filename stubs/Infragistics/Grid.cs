// STAND-IN for Infragistics.Win.UltraWinGrid: a read-only grid over a DataGridView, filled from a
// DataSet (its first table) or a DataView, with one band of columns by case-insensitive key.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Wraps a DataGridView: setting DataSource or calling DataBind rebuilds the bound columns and
    /// the rows from a DataView or a DataSet's first table, the band's column list is mirrored into
    /// the DataGridView's columns, and paint and formatting overrides apply the Appearance objects.
    /// </summary>
    public enum AllowColMoving { Default, NotAllowed }
    public enum AllowColSwapping { Default, NotAllowed }
    public enum AllowColSizing { Default, None, Synchronized }
    public enum AllowAddNew { Default, No }
    public enum RowSizing { Default, Fixed }
    public enum RowConnectorStyle { Default, None }
    public enum ScrollBounds { Default, ScrollToLastItem }
    public enum ScrollStyle { Default, Immediate }
    public enum HeaderClickAction { Default, SortMulti }
    public enum SelectType { Default, None, Single }
    public enum CellClickAction { Default, CellSelect, RowSelect }

    public class UltraGridOverride
    {
        public Appearance ActiveRowAppearance = new Appearance(), HeaderAppearance = new Appearance();
        public AllowColMoving AllowColMoving;
        public AllowColSwapping AllowColSwapping;
        public AllowColSizing AllowColSizing;
        public AllowAddNew AllowAddNew;
        public DefaultableBoolean AllowDelete, AllowUpdate, RowSelectors;
        public RowSizing RowSizing;
        public HeaderClickAction HeaderClickAction;
        public SelectType SelectTypeCell, SelectTypeCol, SelectTypeRow;
        public CellClickAction CellClickAction;
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid g) { UIElement = new GridElement { G = g }; Bands = new List<UltraGridBand> { new UltraGridBand(g) }; }
        public Appearance Appearance = new Appearance();
        public readonly UltraGridOverride Override = new UltraGridOverride();
        public readonly List<UltraGridBand> Bands;
        public RowConnectorStyle RowConnectorStyle;
        public ScrollBounds ScrollBounds;
        public ScrollStyle ScrollStyle;
        public readonly UIElement UIElement;
    }

    class GridElement : UIElement
    {
        public UltraGrid G;
        protected override object[] Contexts => new object[] { G };
        public override UIElement ElementFromPoint(Point p)
        {
            if (!G.ClientRectangle.Contains(p)) return null;
            var h = G.HitTest(p.X, p.Y);
            if (h.Type != DataGridViewHitTestType.Cell || h.RowIndex < 0 || h.ColumnIndex < 0) return this;
            return new CellUIElement(G.Cell(h.RowIndex, h.ColumnIndex));
        }
    }

    public class CellUIElement : UIElement
    {
        internal CellUIElement(UltraGridCell cell) { Cell = cell; }
        public readonly UltraGridCell Cell;
        public UltraGridColumn Column => Cell.Column;
        protected override object[] Contexts => new object[] { Cell, Cell.Column, Cell.Row };
    }

    public class UltraGridBand
    {
        internal UltraGridBand(UltraGrid g)
        {
            Columns = new ColumnsCollection();
            Columns.Changed = (c, add) =>
            {
                if (!add) { g.BaseColumns.Remove(c.C); return; }
                c.G = g;
                g.BaseColumns.Insert(Columns.IndexOf(c), c.C);
            };
        }
        public readonly ColumnsCollection Columns;
    }

    public class ColumnsCollection : KeyedList<UltraGridColumn>
    {
        /// Adds an unbound column at the end.
        public UltraGridColumn Add(string key)
        {
            var c = new UltraGridColumn(key, typeof(string), false);
            Add(c);
            return c;
        }
    }

    public class ColumnHeader
    {
        internal DataGridViewColumn C;
        public string Caption { get => C.HeaderText; set => C.HeaderText = value; }
    }

    public class UltraGridColumn : IKeyed
    {
        internal readonly DataGridViewColumn C;
        internal readonly bool Bound;
        internal UltraGrid G;
        internal UltraGridColumn(string key, Type type, bool bound)
        {
            // Every column is made NotSortable, so HeaderClickAction.SortMulti has no effect here,
            // whereas the real grid sorts when such a header is clicked.
            C = new DataGridViewTextBoxColumn { Name = key, HeaderText = key, ValueType = type, SortMode = DataGridViewColumnSortMode.NotSortable };
            DataType = type; Bound = bound; Header = new ColumnHeader { C = C };
        }
        public string Key => C.Name;
        public Type DataType;
        public readonly ColumnHeader Header;
        public Appearance CellAppearance = new Appearance();
        public int Width { get => C.Width; set => C.Width = value; }
        public bool Hidden
        {
            get => !C.Visible;
            set
            {
                // The current cell may not sit in a hidden column: move it off first, then back.
                UltraGridRow r = G?.ActiveRow;
                if (value && r != null && G.CurrentCell.ColumnIndex == C.Index) G.CurrentCell = null;
                C.Visible = !value;
                if (r != null && G.CurrentCell == null) G.ActiveRow = r;
            }
        }
    }

    public class UltraGridRow
    {
        internal readonly DataGridViewRow R;
        readonly UltraGrid g;
        internal UltraGridRow(UltraGrid grid, DataGridViewRow r) { g = grid; R = r; }
        public int Index => R.Index;
        public bool Selected { get => R.Selected; set => R.Selected = value; }
        public CellsCollection Cells => new CellsCollection { Row = this, G = g };
    }

    public class CellsCollection
    {
        internal UltraGridRow Row; internal UltraGrid G;
        public UltraGridCell this[string key] => new UltraGridCell(Row, G.DisplayLayout.Bands[0].Columns[key]);
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn col) { Row = row; Column = col; }
        public readonly UltraGridRow Row;
        public readonly UltraGridColumn Column;
        DataGridViewCell C => Row.R.Cells[Column.C.Index];
        public object Value => C.Value;
        public string Text => C.Value == null || C.Value is DBNull ? "" : C.Value.ToString();
        public string ToolTipText { get => C.ToolTipText; set => C.ToolTipText = value; }
    }

    public class RowsCollection
    {
        internal UltraGrid G;
        public int Count => G.BaseRows.Count;
        public UltraGridRow this[int index] => G.Wrap(G.BaseRows[index]);
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public readonly UltraGridLayout Layout;
    }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class UltraGrid : DataGridView
    {
        object source;
        DataView view;
        bool dirty;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection { G = this };
            // The grid is forced read-only with no adding or deleting, and AllowUpdate,
            // AllowAddNew and AllowDelete in the override are never read, whereas an Infragistics
            // grid lets users edit cells unless told not to.
            ReadOnly = true; AutoGenerateColumns = false; MultiSelect = false;
            AllowUserToAddRows = false; AllowUserToDeleteRows = false; AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EnableHeadersVisualStyles = false;
            BackgroundColor = Color.White;
        }

        public readonly UltraGridLayout DisplayLayout;
        public new readonly RowsCollection Rows;
        internal DataGridViewRowCollection BaseRows => base.Rows;
        internal DataGridViewColumnCollection BaseColumns => base.Columns;
        ColumnsCollection Cols => DisplayLayout.Bands[0].Columns;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event UIElementEventHandler MouseEnterElement;

        public new object DataSource
        {
            get => source;
            set { source = value; Bind(); }
        }
        public void DataBind() => Bind();

        /// Rebuilds the rows (and bound columns) when the data changed since the last binding.
        public override void Refresh() { if (dirty) Bind(); base.Refresh(); }

        public UltraGridRow ActiveRow
        {
            get => CurrentRow == null ? null : Wrap(CurrentRow);
            set
            {
                var c = value == null ? null : Cols.FirstOrDefault(x => !x.Hidden);
                CurrentCell = c == null ? null : value.R.Cells[c.C.Index];
            }
        }

        internal UltraGridRow Wrap(DataGridViewRow r) => r.Tag as UltraGridRow ?? (UltraGridRow)(r.Tag = new UltraGridRow(this, r));
        internal UltraGridCell Cell(int row, int col) => new UltraGridCell(Wrap(base.Rows[row]), Cols[col]);
        /// <summary>
        /// A change in the view only marks the rows stale, and they are rebuilt on the next
        /// Refresh, DataBind or DataSource, whereas the real grid follows the list's change
        /// notifications at once.
        /// </summary>
        void OnListChanged(object s, ListChangedEventArgs e) => dirty = true;

        void Bind()
        {
            int active = CurrentRow == null ? 0 : CurrentRow.Index;
            if (view != null) view.ListChanged -= OnListChanged;
            var ds = source as DataSet;
            // Only the first table of a DataSet is shown, in a single band, whereas the real grid
            // shows the set's relations as child bands.
            view = source as DataView ?? (ds != null && ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null);
            dirty = false;
            var cols = DisplayLayout.Bands[0].Columns;
            base.Rows.Clear();
            // Bound columns that the data still has keep their settings; the others go.
            var dcs = view == null ? new DataColumn[0] : view.Table.Columns.Cast<DataColumn>().ToArray();
            foreach (var c in cols.Where(c => c.Bound && !dcs.Any(d => d.ColumnName == c.Key && d.DataType == c.DataType)).ToList()) cols.Remove(c);
            if (view != null)
            {
                view.ListChanged += OnListChanged;
                for (int i = 0; i < dcs.Length; i++)
                {
                    var c = cols[dcs[i].ColumnName];
                    if (c != null && c.Bound && cols.IndexOf(c) == i) continue;
                    if (c != null && c.Bound) cols.Remove(c);
                    cols.Insert(i, c != null && c.Bound ? c : new UltraGridColumn(dcs[i].ColumnName, dcs[i].DataType, true));
                }
                var list = Cols.ToList();
                foreach (DataRowView r in view)
                    base.Rows.Add(list.Select(c => c.Bound ? r[c.Key] : null).ToArray());
            }
            if (base.Rows.Count > 0) ActiveRow = Rows[Math.Min(active, base.Rows.Count - 1)];
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool rs = DisplayLayout.Override.RowSelectors != DefaultableBoolean.False;
            if (RowHeadersVisible != rs) RowHeadersVisible = rs;
            Color b = DisplayLayout.Appearance.BackColor;
            if (!b.IsEmpty && BackgroundColor != b) BackgroundColor = b;
            base.OnPaint(e);
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { Cursor = Cursors.Default; return; }
            Cursor = Cols[e.ColumnIndex].CellAppearance.Cursor ?? Cursors.Default;
            MouseEnterElement?.Invoke(this, new UIElementEventArgs(new CellUIElement(Cell(e.RowIndex, e.ColumnIndex))));
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                AppearanceBase a = Cols[e.ColumnIndex].CellAppearance, l = DisplayLayout.Appearance, act = DisplayLayout.Override.ActiveRowAppearance;
                Color c = AppearanceBase.Fore(a, l);
                if (!c.IsEmpty) e.CellStyle.ForeColor = c;
                if (!a.BackColor.IsEmpty && a.BackColor.A == 255) e.CellStyle.BackColor = a.BackColor;
                if (!act.BackColor.IsEmpty) e.CellStyle.SelectionBackColor = act.BackColor;
                if (!act.ForeColor.IsEmpty) e.CellStyle.SelectionForeColor = act.ForeColor;
                e.CellStyle.Font = AppearanceBase.MakeFont(e.CellStyle.Font ?? Font, a);
                e.CellStyle.Alignment = (DataGridViewContentAlignment)AppearanceBase.Align(ContentAlignment.MiddleLeft, a, l);
            }
            base.OnCellFormatting(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.ColumnIndex < 0) return;
            Rectangle r = e.CellBounds;
            if (e.RowIndex < 0)
            {
                // Column headers in the header appearance's colours and font.
                var h = DisplayLayout.Override.HeaderAppearance;
                if (!AppearanceBase.Fill(e.Graphics, r, h)) return;
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X - 1, r.Y - 1, r.Width, r.Height);
                Color fc = h.ForeColor.IsEmpty ? ForeColor : h.ForeColor;
                TextRenderer.DrawText(e.Graphics, e.FormattedValue as string, AppearanceBase.MakeFont(Font, h), Rectangle.Inflate(r, -3, 0), fc,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                e.Handled = true;
                return;
            }
            var a = Cols[e.ColumnIndex].CellAppearance;
            Image img = AppearanceBase.Img(a);
            if (img == null) return;
            // A cell with an image: the image, then the text unless it is made transparent.
            e.PaintBackground(e.ClipBounds, true);
            int x = a.ImageHAlign == HAlign.Center ? r.X + (r.Width - img.Width) / 2 : a.ImageHAlign == HAlign.Right ? r.Right - img.Width - 2 : r.X + 2;
            e.Graphics.DrawImage(img, x, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
            string t = e.FormattedValue as string;
            if (a.ForegroundAlpha != Alpha.Transparent && !string.IsNullOrEmpty(t))
                TextRenderer.DrawText(e.Graphics, t, e.CellStyle.Font, new Rectangle(x + img.Width + 2, r.Y, r.Right - x - img.Width - 2, r.Height),
                    (Rows[e.RowIndex].Selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor), TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }
    }
}
