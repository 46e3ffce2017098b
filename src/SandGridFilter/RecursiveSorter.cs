using Divelements.SandGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Vector.CANalyzer.SandGridFilter
{
    /// <summary>
    /// Class is required if GridSearchMode == SandGridFilter.SearchMode.Filtering, so that sortchange event is processed rekursively and the filter stays active.
    /// </summary>
    public class RecursiveSorter
    {
        /// <summary>
        /// sorts all rows and childs in the grid
        /// </summary>
        /// <param name="grid"></param>
        public static void SortRecursive(Divelements.SandGrid.SandGrid grid)
        {
            // A null grid raises a plain Exception rather than being skipped; the message expects
            // callers to pass the event sender cast to SandGrid.
            if (grid == null)
            {
                throw new Exception("Sorting error: sender is not a SandGrid");
            }
            List<GridColumn> gridColumnList;
            List<ListSortDirection> listSortDirection;
            // The root collection itself is not re-sorted here, only the nested rows of expanded
            // root rows. The column and direction lists are rebuilt for every root row, but their
            // content is the same each time.
            foreach (GridRow rootRow in grid.Rows)
            {
                gridColumnList = new List<GridColumn>();
                // With no sort column, the first column becomes the grid's sort column, so this
                // call changes grid state as well as row order.
                if (grid.SortColumn == null)
                {
                    grid.SortColumn = grid.Columns[0];
                }
                gridColumnList.Add(grid.SortColumn);

                listSortDirection = new List<ListSortDirection>();
                listSortDirection.Add(grid.SortDirection);
                // Collapsed rows are skipped, so their children keep their previous order until
                // they are sorted again, for example through SortChildrenRecursive after
                // expanding.
                if (rootRow.HasRows && rootRow.Expanded)
                {
                    SortRecursive(rootRow.NestedRows, gridColumnList.ToArray(), listSortDirection.ToArray());
                }
            }
        }

        /// <summary>
        /// sorts all children of the given parentRow 
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="parentRow"></param>
        public static void SortChildrenRecursive(Divelements.SandGrid.SandGrid grid, GridRow parentRow)
        {
            if (parentRow == null)
            {
                throw new Exception("parentRow is not a GridRow");
            }

            List<GridColumn> gridColumnList = new List<GridColumn>();
            if (grid.SortColumn == null)
            {
                grid.SortColumn = grid.Columns[0];
            }
            gridColumnList.Add(grid.SortColumn);

            List<ListSortDirection> listSortDirection = new List<ListSortDirection>();
            listSortDirection.Add(grid.SortDirection);

            SortChildrenRecursive(parentRow, gridColumnList.ToArray(), listSortDirection.ToArray());
        }

        /// <summary>
        /// sorts all children of the given parentRow
        /// </summary>
        /// <param name="parentRow"></param>
        /// <param name="sortColumns"></param>
        /// <param name="sortDirections"></param>
        public static void SortChildrenRecursive(GridRow parentRow, GridColumn[] sortColumns, ListSortDirection[] sortDirections)
        {
            if (parentRow == null)
            {
                throw new Exception("parentRow is not a GridRow");
            }
            // As in SortRecursive, children of a collapsed or childless row are left untouched.
            if (parentRow.HasRows && parentRow.Expanded)
            {
                SortRecursive(parentRow.NestedRows, sortColumns, sortDirections);
            }
        }

        /// <summary>
        /// stets the sort condition in the given rows and calls this
        /// function recursive with all expanded child elements
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="columns"></param>
        /// <param name="sortDirections"></param>
        public static void SortRecursive(GridRowCollection rows, GridColumn[] columns, ListSortDirection[] sortDirections)
        {
            // The level is sorted before descending, and every expanded level below uses the same
            // columns and directions.
            rows.SetSort(columns, sortDirections);
            foreach (GridRow row in rows)
            {
                if (row.HasRows && row.Expanded)
                {
                    SortRecursive(row.NestedRows, columns, sortDirections);
                }
            }
        }
    }
}
