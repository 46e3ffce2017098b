// Stand-in for the commercial Divelements SandGrid control: only the members that
// SandGridFilter calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Divelements.SandGrid
{
    public class GridCell
    {
        public string Text { get; set; }
    }

    public class GridCellCollection
    {
        private readonly List<GridCell> _cells;

        internal GridCellCollection(IEnumerable<string> texts)
        {
            _cells = texts.Select(text => new GridCell { Text = text }).ToList();
        }

        public GridCell this[int index]
        {
            get { return _cells[index]; }
        }

        public bool IsValidIndex(int index)
        {
            return index >= 0 && index < _cells.Count;
        }
    }

    public class GridRow
    {
        private bool _expanded;
        private bool _filteredOut;

        public GridRow(params string[] cellTexts)
        {
            Cells = new GridCellCollection(cellTexts);
            NestedRows = new GridRowCollection(null, this);
        }

        public GridCellCollection Cells { get; }

        public GridRowCollection NestedRows { get; }

        public bool HasRows
        {
            get { return NestedRows.Count > 0; }
        }

        /// <summary>
        /// expanding a collapsed row with nested rows raises the grid's AfterExpand
        /// </summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                bool expanding = value && !_expanded && HasRows;
                _expanded = value;
                if (expanding && Grid != null)
                {
                    Grid.OnAfterExpand(this);
                }
            }
        }

        /// <summary>
        /// the collection that holds this row
        /// </summary>
        internal GridRowCollection Owner { get; set; }

        internal GridRow Parent
        {
            get { return Owner?.Parent; }
        }

        internal SandGrid Grid
        {
            get { return Owner?.Grid; }
        }

        public object GetCellValue(GridColumn column)
        {
            return Cells.IsValidIndex(column.Index) ? Cells[column.Index].Text : null;
        }

        /// <summary>
        /// expands the rows above this one
        /// </summary>
        public void EnsureVisible()
        {
            for (GridRow parent = Parent; parent != null; parent = parent.Parent)
            {
                parent.Expanded = true;
            }
        }

        public bool GetFilteredOut()
        {
            return _filteredOut;
        }

        public void SetFilteredOut(bool filteredOut)
        {
            _filteredOut = filteredOut;
        }
    }

    public class GridRowCollection : IEnumerable<GridRow>
    {
        private readonly SandGrid _grid;
        private List<GridRow> _rows = new List<GridRow>();

        internal GridRowCollection(SandGrid grid, GridRow parent)
        {
            _grid = grid;
            Parent = parent;
        }

        internal GridRow Parent { get; }

        internal SandGrid Grid
        {
            get { return Parent != null ? Parent.Grid : _grid; }
        }

        public int Count
        {
            get { return _rows.Count; }
        }

        public void Add(GridRow row)
        {
            row.Owner = this;
            _rows.Add(row);
        }

        /// <summary>
        /// stable sort by the columns' cell values in order, each with its direction
        /// </summary>
        public void SetSort(GridColumn[] columns, ListSortDirection[] directions)
        {
            IOrderedEnumerable<GridRow> sorted = _rows.OrderBy(row => 0);
            for (int i = 0; i < columns.Length; i++)
            {
                sorted = Order(sorted, columns[i], directions[i]);
            }
            _rows = sorted.ToList();
        }

        private static IOrderedEnumerable<GridRow> Order(IOrderedEnumerable<GridRow> rows, GridColumn column, ListSortDirection direction)
        {
            Func<GridRow, string> key = row => (string)row.GetCellValue(column);
            return direction == ListSortDirection.Ascending
                ? rows.ThenBy(key, StringComparer.CurrentCultureIgnoreCase)
                : rows.ThenByDescending(key, StringComparer.CurrentCultureIgnoreCase);
        }

        public IEnumerator<GridRow> GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
