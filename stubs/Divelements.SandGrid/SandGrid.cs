// Stand-in for the commercial Divelements SandGrid control: only the members that
// SandGridFilter calls, written from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Divelements.SandGrid
{
    public class GridEventArgs : EventArgs
    {
    }

    public class GridRowExpandCollapseEventArgs : GridEventArgs
    {
        public GridRowExpandCollapseEventArgs(GridRow row)
        {
            Row = row;
        }

        public GridRow Row { get; }
    }

    /// <summary>
    /// a grid of rows with cells, whose rows can hold nested rows: drawn one row a line under a header line;
    /// a click on a header sorts by that column, a click on a row with nested rows expands or collapses it
    /// </summary>
    public class SandGrid : Control
    {
        private const int Indent = 16;

        public SandGrid()
        {
            Columns = new GridColumnCollection();
            Rows = new GridRowCollection(this, null);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public event EventHandler<GridEventArgs> SortChanged;

        public event EventHandler<GridRowExpandCollapseEventArgs> AfterExpand;

        public GridColumnCollection Columns { get; }

        /// <summary>
        /// the root rows
        /// </summary>
        public GridRowCollection Rows { get; }

        /// <summary>
        /// every row, depth-first, parents before their nested rows, filtered-out ones included
        /// </summary>
        public IEnumerable<GridRow> FlatRows
        {
            get { return Flatten(Rows); }
        }

        public GridColumn SortColumn { get; set; }

        public ListSortDirection SortDirection { get; set; }

        public GridRow SelectedRow { get; private set; }

        public void SelectRow(GridRow row)
        {
            SelectedRow = row;
            Invalidate();
        }

        private int LineHeight
        {
            get { return Font.Height + 4; }
        }

        private List<GridColumn> VisibleColumns
        {
            get { return Columns.Where(column => column.Visible).ToList(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Window);
            List<GridColumn> columns = VisibleColumns;
            int width = Math.Max(1, ClientSize.Width / Math.Max(1, columns.Count));
            e.Graphics.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, LineHeight);
            for (int i = 0; i < columns.Count; i++)
            {
                e.Graphics.DrawString(columns[i].HeaderText, Font, SystemBrushes.ControlText, i * width + 2, 2);
            }
            int y = LineHeight;
            foreach (KeyValuePair<GridRow, int> shown in ShownRows(Rows, 0))
            {
                bool selected = shown.Key == SelectedRow;
                if (selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, 0, y, ClientSize.Width, LineHeight);
                }
                for (int i = 0; i < columns.Count; i++)
                {
                    int x = i * width + 2 + (i == 0 ? shown.Value * Indent : 0);
                    string text = (shown.Key.HasRows && i == 0 ? (shown.Key.Expanded ? "- " : "+ ") : "") + shown.Key.GetCellValue(columns[i]);
                    e.Graphics.DrawString(text, Font, selected ? SystemBrushes.HighlightText : SystemBrushes.WindowText, x, y + 2);
                }
                y += LineHeight;
            }
            base.OnPaint(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int line = e.Y / LineHeight;
            List<GridColumn> columns = VisibleColumns;
            if (line == 0 && columns.Count > 0)
            {
                GridColumn column = columns[Math.Min(columns.Count - 1, e.X * columns.Count / Math.Max(1, ClientSize.Width))];
                SortDirection = column == SortColumn && SortDirection == ListSortDirection.Ascending
                    ? ListSortDirection.Descending : ListSortDirection.Ascending;
                SortColumn = column;
                Rows.SetSort(new[] { column }, new[] { SortDirection });
                SortChanged?.Invoke(this, new GridEventArgs());
                Invalidate();
                return;
            }
            GridRow row = ShownRows(Rows, 0).Select(shown => shown.Key).ElementAtOrDefault(line - 1);
            if (row != null && row.HasRows)
            {
                row.Expanded = !row.Expanded;
                Invalidate();
            }
        }

        /// <summary>
        /// the rows as they are drawn, each with its depth: those not filtered out, and the nested rows of expanded ones
        /// </summary>
        private static IEnumerable<KeyValuePair<GridRow, int>> ShownRows(GridRowCollection rows, int depth)
        {
            foreach (GridRow row in rows.Where(row => !row.GetFilteredOut()))
            {
                yield return new KeyValuePair<GridRow, int>(row, depth);
                if (row.Expanded)
                {
                    foreach (KeyValuePair<GridRow, int> nested in ShownRows(row.NestedRows, depth + 1))
                    {
                        yield return nested;
                    }
                }
            }
        }

        internal void OnAfterExpand(GridRow row)
        {
            AfterExpand?.Invoke(this, new GridRowExpandCollapseEventArgs(row));
        }

        private static IEnumerable<GridRow> Flatten(GridRowCollection rows)
        {
            foreach (GridRow row in rows)
            {
                yield return row;
                foreach (GridRow nested in Flatten(row.NestedRows))
                {
                    yield return nested;
                }
            }
        }
    }
}
