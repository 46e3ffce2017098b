/*
 * Checks SandGridFilter on a real, shown form: filtering of root rows, its counter, a restricted
 * filter column with a hidden sort column, and incremental search through nested rows. xUnit
 * creates a new instance for each test, so every test starts with an empty grid. The assembly
 * attribute turns off parallel test runs, so only one test's form and timer are live at a time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Divelements.SandGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vector.CANalyzer.SandGridFilter.Tests
{
    /// <summary>
    /// the control on a shown form above a grid with the columns Name, Comment and a hidden Key
    /// </summary>
    public class SandGridFilterTests : System.IDisposable
    {
        private readonly Form _form = new Form();
        private readonly SandGrid _grid = new SandGrid { Dock = DockStyle.Fill };
        private readonly SandGridFilter _filter = new SandGridFilter { Dock = DockStyle.Top };

        public SandGridFilterTests()
        {
            _grid.Columns.Add(new GridColumn("Name"));
            _grid.Columns.Add(new GridColumn("Comment"));
            _grid.Columns.Add(new GridColumn("Key") { Visible = false });
            _filter.SandGrid = _grid;
            _form.Controls.Add(_grid);
            _form.Controls.Add(_filter);
            // Showing the form creates the window handles, so the controls react as they would in
            // an application.
            _form.Show();
        }

        public void Dispose()
        {
            // Disposing the form also disposes the grid and filter it contains.
            _form.Dispose();
        }

        /// <summary>
        /// Every row gets three cells, so the Name, Comment and Key column indexes 0 to 2 always
        /// exist; comment and key default to empty text.
        /// </summary>
        private GridRow AddRow(GridRowCollection rows, string name, string comment = "", string key = "")
        {
            GridRow row = new GridRow(name, comment, key);
            rows.Add(row);
            return row;
        }

        /// <summary>
        /// Only root rows are counted, so nested rows never appear here, even when they are shown.
        /// </summary>
        private string[] ShownNames()
        {
            return _grid.Rows.Where(row => !row.GetFilteredOut()).Select(row => row.Cells[0].Text).ToArray();
        }

        [Fact]
        public void FilteringHidesRootRowsWhoseVisibleCellsDoNotMatch()
        {
            AddRow(_grid.Rows, "EngineData", "engine values", "manager");
            AddRow(_grid.Rows, "GearBoxInfo", "gear");
            AddRow(_grid.Rows, "Brakes", "Manager of brakes");
            AddRow(_grid.Rows, "Lights");

            // "MANA*" finds "Manager of brakes" in Brakes' visible comment and "gear?ox" finds
            // GearBoxInfo. EngineData stays hidden although its Key is "manager", so hidden
            // columns take no part in the match.
            _filter.FilterText = "MANA*|gear?ox";
            Assert.Equal(new[] { "GearBoxInfo", "Brakes" }, ShownNames());

            // "gear*" matches GearBoxInfo and "lights" matches Lights, ignoring case. "Manager of
            // brakes" contains "ger" but not "gear".
            _filter.FilterText = "gear*|lights";
            Assert.Equal(new[] { "GearBoxInfo", "Lights" }, ShownNames());

            _filter.FilterText = "";
            Assert.Equal(4, ShownNames().Length);
        }

        [Fact]
        public void CounterShowsShownAndAllRowsAfterFiltering()
        {
            AddRow(_grid.Rows, "EngineData");
            AddRow(_grid.Rows, "GearBoxInfo");
            AddRow(_grid.Rows, "Brakes");

            _filter.FilterText = "e*data|brakes";

            // "e*data" matches EngineData and "brakes" matches Brakes, giving 2 shown of 3 root
            // rows. Find searches child controls by Name, at any depth.
            Assert.Equal("2 / 3", _filter.Controls.Find("counter", true)[0].Text);
        }

        [Fact]
        public void FilterColumnRestrictsTheMatchAndHiddenSortColumnOrdersTheRows()
        {
            AddRow(_grid.Rows, "Bx");
            AddRow(_grid.Rows, "C", "x");
            AddRow(_grid.Rows, "Ax");
            AddRow(_grid.Rows, "D");
            // Only the Name column is matched, so C, whose Comment is "x", does not count as a
            // match.
            _filter.FilterGridColumn = 0;
            _filter.HiddenSortGridColumn = 2;
            StringMatcher matcher = new StringMatcher("x");
            foreach (GridRow row in _grid.Rows)
            {
                // Each row is marked with its match type against "x" before the filter text is
                // set.
                _filter.RowMarkMatchType(row, _filter.filterIsMatching(row, matcher));
            }

            _filter.FilterText = "x";

            // The expected order puts the two rows without x in their Name ahead of the two with
            // it. Ax and Bx also end up swapped into name order.
            Assert.Equal(new[] { "C", "D", "Ax", "Bx" }, _grid.Rows.Select(row => row.Cells[0].Text).ToArray());
            Assert.Equal(new[] { "Ax", "Bx" }, ShownNames());
        }

        [Fact]
        public void IncrementalSearchSelectsEachMatchInTurnThenStartsAgain()
        {
            GridRow engine = AddRow(_grid.Rows, "EngineData");
            GridRow engineSpeed = AddRow(engine.NestedRows, "EngineSpeed");
            AddRow(engine.NestedRows, "EngineTemp");
            GridRow vehicle = AddRow(_grid.Rows, "VehicleData");
            GridRow vehicleSpeed = AddRow(vehicle.NestedRows, "VehicleSpeed");
            _filter.GridSearchMode = SandGridFilter.SearchMode.IncementalSearch;

            _filter.FilterText = "speed";
            // EngineData itself does not contain "speed", so the first match depth-first is its
            // nested row EngineSpeed; its parent is expanded to show it.
            Assert.Same(engineSpeed, _grid.SelectedRow);
            Assert.True(engine.Expanded);
            // In search mode no root row is filtered out.
            Assert.Equal(2, ShownNames().Length);

            // Setting the same text again moves on to the next match.
            _filter.FilterText = "speed";
            Assert.Same(vehicleSpeed, _grid.SelectedRow);

            List<Form> messageBoxes = new List<Form>();
            // A Windows Forms timer ticks only while a message loop runs. The modal form opened
            // during the next search runs one, so the tick can close that form instead of the test
            // waiting forever.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(open => open != _form).ToList())
                {
                    messageBoxes.Add(box);
                    box.Close();
                }
            };
            closer.Start();
            _filter.FilterText = "speed";
            closer.Stop();
            // After the last match, exactly one form other than the test's own is expected to
            // open, and the selection stays put.
            Assert.Single(messageBoxes);
            Assert.Same(vehicleSpeed, _grid.SelectedRow);

            // After ResetSearch, the same text starts again from the first match.
            _filter.ResetSearch();
            _filter.FilterText = "speed";
            Assert.Same(engineSpeed, _grid.SelectedRow);
        }
    }
}
