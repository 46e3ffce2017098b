/*
 * Tests RecursiveSorter. When the grid has no sort column, SortRecursive is expected to use the
 * first column and sort the nested rows of expanded rows, at every depth, in the grid's direction,
 * while a collapsed row's nested rows keep their order. Both entry points must throw on null.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Divelements.SandGrid;
using Xunit;

namespace Vector.CANalyzer.SandGridFilter.Tests
{
    public class RecursiveSorterTests
    {
        /// <summary>
        /// Builds a one-cell row whose nested rows keep the given order.
        /// </summary>
        private static GridRow Row(string name, params GridRow[] nestedRows)
        {
            GridRow row = new GridRow(name);
            foreach (GridRow nested in nestedRows)
            {
                row.NestedRows.Add(nested);
            }
            return row;
        }

        private static string[] Names(GridRow row)
        {
            return row.NestedRows.Select(nested => nested.Cells[0].Text).ToArray();
        }

        [Fact]
        public void SortsNestedRowsOfExpandedRowsByTheGridsSortColumn()
        {
            SandGrid grid = new SandGrid();
            grid.Columns.Add(new GridColumn("Name"));
            GridRow inner = Row("b", Row("x"), Row("z"), Row("y"));
            GridRow expanded = Row("EngineData", Row("a"), inner, Row("c"));
            GridRow collapsed = Row("GearBoxInfo", Row("a"), Row("c"));
            grid.Rows.Add(expanded);
            grid.Rows.Add(collapsed);
            expanded.Expanded = true;
            inner.Expanded = true;
            // SortColumn is left null, so the test also checks which column gets chosen.
            grid.SortDirection = ListSortDirection.Descending;

            RecursiveSorter.SortRecursive(grid);

            Assert.Same(grid.Columns[0], grid.SortColumn);
            // Descending by Name turns a, b, c into c, b, a.
            Assert.Equal(new[] { "c", "b", "a" }, Names(expanded));
            Assert.Equal(new[] { "z", "y", "x" }, Names(inner));
            // GearBoxInfo is collapsed, so a, c stays as added.
            Assert.Equal(new[] { "a", "c" }, Names(collapsed));
        }

        [Fact]
        public void ThrowsForNoGridOrRow()
        {
            // xUnit's Assert.Throws accepts only the exact type, so a derived exception such as
            // ArgumentNullException would fail these checks.
            Assert.Throws<Exception>(() => RecursiveSorter.SortRecursive(null));
            Assert.Throws<Exception>(() => RecursiveSorter.SortChildrenRecursive(new SandGrid(), null));
        }
    }
}
