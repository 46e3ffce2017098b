/*
 * Builds a window with a two-column grid of five CAN messages and a SandGridFilter docked above it
 * that works on that grid. Each message holds its signals as nested rows. Main fills the grid
 * through AddMessage and hooks recursive sorting to header clicks. It switches the filter to
 * incremental search when the first argument is "search", then runs the form.
 */
using System;
using System.Windows.Forms;
using Divelements.SandGrid;
using Vector.CANalyzer.SandGridFilter;

namespace SandGridFilterExample
{
    /// <summary>
    /// a form with CAN messages and their signals in a SandGrid, filtered (or, with the argument "search",
    /// searched) by a SandGridFilter above it
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            SandGrid grid = new SandGrid { Dock = DockStyle.Fill };
            grid.Columns.Add(new GridColumn("Name"));
            grid.Columns.Add(new GridColumn("Comment"));
            AddMessage(grid, "EngineData", "engine state", "EngineSpeed", "EngineTemp", "EngineTorque");
            AddMessage(grid, "GearBoxInfo", "gear box state", "Gear", "ShiftRequest");
            AddMessage(grid, "ABSdata", "brake system", "CarSpeed", "Diagnostics");
            AddMessage(grid, "Ignition_Info", "key position", "StarterKey");
            AddMessage(grid, "Console_1", "driver's console", "LightSwitch", "WiperSwitch");
            // SortChanged is raised after the grid has sorted its own rows. The handler passes the
            // grid to RecursiveSorter so that nested signal rows follow the same column and
            // direction.
            grid.SortChanged += (sender, e) => RecursiveSorter.SortRecursive(grid);

            SandGridFilter filter = new SandGridFilter { Dock = DockStyle.Top, SandGrid = grid };
            // Without arguments, or with any other first argument, the filter stays in its default
            // mode.
            if (args.Length > 0 && args[0] == "search")
            {
                filter.GridSearchMode = SandGridFilter.SearchMode.IncementalSearch;
            }

            Form form = new Form { Text = "SandGridFilter example", Width = 500, Height = 350 };
            // Docking lays out controls from the last added to the first. The filter therefore
            // takes its top strip before the grid fills the rest; adding them the other way round
            // would let the grid spread under the filter.
            form.Controls.Add(grid);
            form.Controls.Add(filter);
            Application.Run(form);
        }

        private static void AddMessage(SandGrid grid, string name, string comment, params string[] signals)
        {
            GridRow message = new GridRow(name, comment);
            foreach (string signal in signals)
            {
                message.NestedRows.Add(new GridRow(signal, "signal of " + name));
            }
            grid.Rows.Add(message);
        }
    }
}
