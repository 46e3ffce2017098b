// Stand-in for the commercial Divelements SandGrid control: only the members that
// SandGridFilter calls, written from its callers.
using System.Collections;
using System.Collections.Generic;

namespace Divelements.SandGrid
{
    public class GridColumn
    {
        public GridColumn(string headerText)
        {
            HeaderText = headerText;
        }

        public string HeaderText { get; }

        public bool Visible { get; set; } = true;

        /// <summary>
        /// position in the grid's columns, and so of its cell in each row
        /// </summary>
        internal int Index { get; set; }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _columns = new List<GridColumn>();

        public GridColumn this[int index]
        {
            get { return _columns[index]; }
        }

        public void Add(GridColumn column)
        {
            column.Index = _columns.Count;
            _columns.Add(column);
        }

        public bool IsValidIndex(int index)
        {
            return index >= 0 && index < _columns.Count;
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return _columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
