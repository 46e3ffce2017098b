// Stand-in for the commercial Divelements SandGrid control: only the members that
// SandGridFilter calls, written from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// a grid of rows with cells, whose rows can hold nested rows
    /// </summary>
    public class SandGrid : Control
    {
        public SandGrid()
        {
            Columns = new GridColumnCollection();
            Rows = new GridRowCollection(this, null);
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
