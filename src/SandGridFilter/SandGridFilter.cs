using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Divelements.SandGrid;
using System.Timers;

namespace Vector.CANalyzer.SandGridFilter
{
    public partial class SandGridFilter : UserControl, IFilterMatcher
    {

        /// <summary>
        /// Filtering hides non-matching root rows; IncementalSearch leaves all rows in place and
        /// selects the next match on each trigger.
        /// </summary>
        public enum SearchMode
        {
            /// <summary>
            /// applies the used filter like a typeahead filter in the sandGrid
            /// </summary>
            Filtering,
            /// <summary>
            /// filter-condition does not modify sand-grid content. The grid rows will be navigated with filters matches.
            /// </summary>
            IncementalSearch
        }

        /// <summary>
        /// The explicit values 0..2 keep the numbers stable if the enum is stored or compared as an
        /// integer.
        /// </summary>
        public enum ElementsCount
        {
            DoNotShow = 0,
            ShowAllEntries = 1,
            ShowFilteredAndAll = 2
        }

        /// <summary>
        /// Used only to marshal AppendFilter onto the UI thread through Invoke.
        /// </summary>
        private delegate void DoInUiThread1<T>(T param);

        #region Fields
        /// <summary>
        /// the grid the filter operates on
        /// </summary>
        private Divelements.SandGrid.SandGrid sandGrid;

        /// <summary>
        /// string to store the actual serachterm
        /// </summary>
        string searchExp = "";


        /// <summary>
        /// string for filter label (optional)
        /// </summary>
        private string _filterLabel = "";

        /// <summary>
        /// limit filter to specific grid column (0 is index for the first colum) -1 for allways use all columns.
        /// </summary>
        private int _filterColumn = -1;

        /// <summary>
        /// the column colum index for the hidden sort column (-1 if not there)
        /// implemeted just to sort the result grid and to insert the matching rows at the beginning of the grid.
        /// </summary>
        private int _sortColumn = -1;

        /// <summary>
        /// Read only in SandGrid_AfterExpand. When false, every expand re-applies the current
        /// filter text.
        /// </summary>
        private bool expandTree = true;

        /// <summary>
        /// show no, only the filtered or filtered out and number of all elements counter
        /// </summary>
        private ElementsCount _elementsCount = ElementsCount.ShowFilteredAndAll;

        /// <summary>
        /// interval in ms, the filter will be automatically activated after intervall seconds after last key was pressed. 
        /// </summary>
        private int _threshold = 200; // in ms

        /// <summary>
        /// Restarted on each key press, so the filter runs once the user pauses for the interval.
        /// Interval and handler are set up in Load.
        /// </summary>
        private System.Timers.Timer delayTimer;

        /// <summary>
        /// Number of root rows hidden by the last Filtering run. It is reset to 0 at every
        /// AppendFilter, and 0 means the counter shows no filtered figure.
        /// </summary>
        private int filteredOut;

        private Color _activeFilterBackgroundColor = SystemColors.Info;

        /// <summary>
        /// Kept between presses of Enter, F3 or the button so that each press advances to the next
        /// match. A new key press or a changed text discards it.
        /// </summary>
        private SearchIterator _searchIterator = null;


        #endregion

        public SandGridFilter()
        {
            InitializeComponent();
            // The mode is read at construction, when it still has its initializer value. A later
            // change of GridSearchMode does not change the tooltip.
            if (GridSearchMode == SearchMode.Filtering)
            {
                toolTip.SetToolTip(filter, Properties.Resources.strFilterTooltip + Properties.Resources.strWildcards);
            }
            else
            {
                toolTip.SetToolTip(filter, Properties.Resources.strSearchTooltip + Properties.Resources.strWildcards);
            }
            // Created with the default interval. Load replaces it with TypeAheadTimer.
            delayTimer = new System.Timers.Timer(_threshold);
        }

        [System.ComponentModel.DefaultValue(typeof(Divelements.SandGrid.SandGrid), "")]
        [System.ComponentModel.Description("The SandGrid to be filtered")]
        [System.ComponentModel.Category("Filter settings")]
        public Divelements.SandGrid.SandGrid SandGrid
        {
            get { return this.sandGrid; }
            // The value must not be null, since the handlers are attached straight away. Each
            // assignment attaches the three handlers once more.
            set
            {
                this.sandGrid = value;
                sandGrid.Paint += SandGrid_Paint;
                sandGrid.SortChanged += SandGrid_SortChanged;
                sandGrid.AfterExpand += SandGrid_AfterExpand;
            }
        }

        /// <summary>
        /// sets/retrieves the background color of the SandGridFilter Control.<br/>
        /// Transparent is not supported, but then the color of the parent is used.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color))]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Background color")]
        public new Color BackColor
        {
            // Hides UserControl.BackColor. The text box colour is managed separately by
            // UpdateColor.
            get { return bgpanel.BackColor; }
            set
            {
                bgpanel.BackColor = value;
                scope.BackColor = value;
                counter.BackColor = value;
            }
        }

        /// <summary>
        /// threshold in ms, after some time after typing of the filter control the filter will be refreshed if no new key was
        /// entered.<br/>
        /// With sets and retrieves the threshold and default is 200 ms. Zero means disable the feature - then you need to
        /// press enter (recommended if the grid has really a lot about 10.000 rows in the grid).
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(int))]
        [System.ComponentModel.Description("Filter automatically applies after ms (0 = never)")]
        [System.ComponentModel.Category("Filter settings")]
        public int TypeAheadTimer
        {
            get { return _threshold; }
            // Only read in Load. A change after Load affects neither the interval nor whether the
            // Elapsed handler is attached.
            set { _threshold = value; }
        }

        /// <summary>
        /// defines to which SandGrid column the filter will be applied.<br/>
        /// If -1, the complete non-hidden grid will be used for applying the filter.<br/>
        /// 0 is the index for the first column. Default -1 (= all columns)
        /// </summary>
        [System.ComponentModel.Category("Filter settings")]
        [System.ComponentModel.Description("Reduce filter to only the defined column (-1 means use all columns)")]
        [System.ComponentModel.DefaultValue(typeof(int))]
        public int FilterGridColumn
        {
            get { return _filterColumn; }
            // Any index that is not valid for the grid columns, not only -1, makes
            // filterIsMatching use all visible columns.
            set { _filterColumn = value; }
        }

        /// <summary>
        /// Defines the column index of a hidden column used for performing the sort operation for the filter results <br/>
        /// (-1 if no sort shall be applied after the follwing operation).<br/>
        /// Such a column is required typically to move the filtered rows at the beginning of the grid.<br/>
        /// </summary>
        [System.ComponentModel.Description("Defines an optional (typically hidden) sort column, to have exact matches at the beginning of the list (-1 means none)")]
        [System.ComponentModel.Category("Filter settings")]
        [System.ComponentModel.DefaultValue(typeof(int))]
        public int HiddenSortGridColumn
        {
            get { return _sortColumn; }
            // Used for the "0"/"1" marks in RowMarkMatchType and for the primary sort key after
            // filtering.
            set { _sortColumn = value; }
        }

        /// <summary>
        /// A name that explains on which column the filter operates (e.g. Name, Description, all, etc...) to be
        /// displayed, if not empty on left of the EditControl.<br/>
        /// Default: "Filter" - to clearly explain what the control is made for.
        /// </summary>
        [System.ComponentModel.Description("Filter label to be displayed left of filter text edit")]
        [System.ComponentModel.DefaultValue(typeof(string))]
        [System.ComponentModel.Category("Filter settings")]
        public string FilterLabel
        {
            get { return _filterLabel; }
            set
            {
                this._filterLabel = value;
                scope.Text = value;
            }
        }

        /// <summary>
        /// set or retrieves the background color of the filter control if an filter is active
        /// </summary>
        [System.ComponentModel.Description("Background color of the filter text edit, if active")]
        [System.ComponentModel.DefaultValue(typeof(Color))]
        [System.ComponentModel.Category("Filter settings")]
        public Color ActiveFilterBackgroundColor
        {
            get { return this._activeFilterBackgroundColor; }
            set
            {
                this._activeFilterBackgroundColor = value;
            }
        }

        /// <summary>
        /// sets/retrieves Working mode: filter or search (highlight current match). <br/> See SandGridFilter.SearchMode.</br>
        /// <br/>Default is Filtering.</br>
        /// </summary>
        [System.ComponentModel.Description("Working mode: can filter or search (highlight current match)")]
        [System.ComponentModel.DefaultValue(typeof(SandGridFilter.SearchMode))]
        [System.ComponentModel.Category("Filter settings")]
        public SandGridFilter.SearchMode GridSearchMode { get; set; } = SearchMode.Filtering;

        /// <summary>
        /// sets/retrieves if a filter will  expand the tree or not (Default true = true)
        /// </summary>
        [System.ComponentModel.Description("Expand the tree before filtering.")]
        [System.ComponentModel.DefaultValue(typeof(bool))]
        [System.ComponentModel.Category("Filter settings")]
        public bool ExpandTreeBeforeFiltering
        {
            get { return expandTree; }
            set { expandTree = value; }
        }

        /// <summary>
        /// sets/retrieves the behaviour of the entries count display:<br/>
        /// - DoNotShow: well no description needed<br/>
        /// - ShowAllEntries: number of available matching entries after filter<br/>
        /// - ShowFilteredAndAll: one entry will be show filtered entries, after filter a second "all entries" and no filter all entries
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(bool))]
        [System.ComponentModel.Category("Filter settings")]
        [System.ComponentModel.Description("Show available elements count.")]
        public ElementsCount ShowElementsCount
        {
            get { return _elementsCount; }
            set
            {
                _elementsCount = value;
                // Besides hiding the label, DoNotShow makes UpdateSelectionCounter return without
                // computing anything.
                counter.Visible = _elementsCount != ElementsCount.DoNotShow;
            }
        }

        #region private methods

        /// <summary>
        /// <para>Filter and Search methods. </para>
        /// <para>Parameter: searchText type is string, the char array contains user entry. </para>
        /// </summary>
        /// <param name="text">the filter text containing the user entry. </param>
        private void AppendFilter(string text)
        {
            // check if called from the correct thread
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the call, and the return stops the
                // filter from running a second time on this thread.
                this.Invoke(new DoInUiThread1<string>(AppendFilter), new object[] { text });
                return;
            }

            if (sandGrid != null)
            {
                //stop the watch
                DateTime stopWatch = DateTime.Now;
                try
                {
                    // The colour depends on the raw text, so "*" or "?" still colours the box as
                    // active even though they clear the filter below.
                    UpdateColor(text);
                    searchExp = text;
                    // The grid must be hosted on a form, since FindForm is used both here and in
                    // the finally block.
                    sandGrid.FindForm().Cursor = Cursors.WaitCursor;
                    // ResumeLayout in the finally block also runs after the early returns below,
                    // so layout is never left suspended.
                    sandGrid.SuspendLayout();

                    filteredOut = 0;
                    // An empty text, a lone "*" or a lone "?" all mean no filter: every row is
                    // shown again. This holds in both modes, so search mode does not move the
                    // selection for these.
                    if (searchExp.Equals("") || searchExp.Equals("*") || searchExp.Equals("?"))
                    {
                        foreach (GridRow searchRow in sandGrid.FlatRows)
                        {
                            if (searchRow.GetFilteredOut())
                            {
                                searchRow.SetFilteredOut(false);
                            }
                        }
                        return;
                    }

                    StringMatcher matcher = new StringMatcher(searchExp);

                    // Before the sort is removed, the grid's sort settings only apply again
                    // through the finally block when the hidden sort column and the filter column
                    // are both valid.
                    if (GridSearchMode == SearchMode.Filtering)
                    {
                        RemoveSortCriteria();
                        List<GridRow> hideList = new List<GridRow>();
                        // Only root rows are tested. A matching root shows its whole subtree, and
                        // a non-matching root is hidden with all children, whatever the children
                        // contain.
                        foreach (GridRow row in sandGrid.Rows)
                        {
                            if (!CheckIfVisable(row, matcher))
                            {
                                hideList.Add(row);
                            }
                            else
                            {
                                SetVisibleRekursive(row);
                            }
                        }
                        // Rows are hidden only after the scan over sandGrid.Rows has finished.
                        foreach (GridRow row in hideList)
                        {
                            row.SetFilteredOut(true);
                        }
                        // Example: 4 root rows, one expanded with 2 children, gives 6 counted
                        // rows. Hiding 1 root gives "5 / 6".
                        filteredOut = hideList.Count;
                        return;
                    }
                    else
                    {
                        // The same text continues from the last match; a different text starts a
                        // fresh pass from the first row.
                        if (_searchIterator == null ||
                            _searchIterator.FilterText != text)
                        {
                            _searchIterator = new SearchIterator(
                                sandGrid.FlatRows, text, matcher, this);
                        }
                        // Each MoveNext scans forward to the next match only, expanding every row
                        // it passes.
                        if (_searchIterator.Iterator.MoveNext())
                        {
                            var resultRow = _searchIterator.Iterator.Current;
                            if (resultRow != null)
                            {
                                sandGrid.SelectRow(resultRow);
                                resultRow.EnsureVisible();
                            }
                        }
                        else
                        {
                            string message;
                            if (_searchIterator.MatchCounter > 0)
                            {
                                message = string.Format(
                                    Properties.Resources.strEndOfSearch,
                                    _searchIterator.MatchCounter);
                            }
                            else
                            {
                                message = string.Format(
                                    Properties.Resources.strNoResultsFound,
                                    text);
                            }
                            MessageBox.Show(message, "",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);
                            // After the message, the next trigger starts again from the first row,
                            // and the match count falls back to 0.
                            _searchIterator.Reset();
                        }
                    }
                }
                finally
                {
                    sandGrid.FindForm().Cursor = Cursors.Default;
                    // if not filter hidden rows -> do sort
                    if (GridSearchMode == SearchMode.Filtering &&
                        sandGrid.Columns.IsValidIndex(_sortColumn) &&
                        _filterColumn >= 0)
                    {
                        // select the filter as first sort order, then the real sort column
                        sandGrid.Rows.SetSort(
                            GetGridSortColumns(), GetGridSortDirection());
                    }
                    // activate the sorted and hidden filture rows
                    sandGrid.ResumeLayout();

                    // measure the stop watch
                    TimeSpan diff = DateTime.Now - stopWatch;
                    // The repaint raises SandGrid_Paint, which updates the counter text.
                    sandGrid.Refresh();
                }
            }
        }

        #region filter methods

        /// <summary>
        /// Removes the current sort criterion from the sand grid, as the search critera needs to
        /// take precedece otherwise.
        /// </summary>
        private void RemoveSortCriteria()
        {
            // Empty arrays clear all sort keys, so rows keep their unsorted order while the filter
            // runs.
            ListSortDirection[] sortDirections = new ListSortDirection[0];
            GridColumn[] gridColumns = new GridColumn[0];
            sandGrid.Rows.SetSort(gridColumns, sortDirections);
        }

        private ListSortDirection[] GetGridSortDirection()
        {
            List<ListSortDirection> listSortDirection = new List<ListSortDirection>();
            //always sort the filter column at first
            listSortDirection.Add(ListSortDirection.Ascending);
            listSortDirection.Add(sandGrid.SortDirection);
            return listSortDirection.ToArray();
        }

        private GridColumn[] GetGridSortColumns()
        {
            List<GridColumn> gridColumnList = new List<GridColumn>();
            // Sets the grid's own SortColumn to the filter column as a side effect when none is
            // chosen.
            if (sandGrid.SortColumn == null)
            {
                sandGrid.SortColumn = sandGrid.Columns[_filterColumn];
            }
            //always sort the filter column at first
            gridColumnList.Add(sandGrid.Columns[_sortColumn]);
            gridColumnList.Add(sandGrid.SortColumn);

            return gridColumnList.ToArray();
        }

        /// <summary>
        /// if row and its childs have a match, it's marked to be visable
        /// </summary>
        /// <param name="gridRow"></param>
        private void SetVisibleRekursive(GridRow gridRow)
        {
            // Every descendant at any depth is shown, including those of collapsed rows, without
            // being tested against the matcher.
            gridRow.SetFilteredOut(false);
            if (gridRow.NestedRows != null && gridRow.NestedRows.Count > 0)
            {
                foreach (GridRow row in gridRow.NestedRows)
                {
                    SetVisibleRekursive(row);
                }
            }
        }

        /// <summary>
        /// check if row have a match in one column. 
        /// </summary>
        /// <param name="row">type SandGridRow which contains string cells.</param>
        /// <param name="matcher">type StringMatcher, the algorithm uses it to find a match.</param>
        /// <returns>type bool. </returns>
        private bool CheckIfVisable(GridRow row, StringMatcher matcher)
        {
            MatchType hasMatch = filterIsMatching(row, matcher);

            // Partial and complete matches both keep a row; only NotMatching hides it.
            switch (hasMatch)
            {
                case MatchType.CompleteMatch:
                    return true;
                case MatchType.PartialMatch:
                    return true;
                case MatchType.NotMatching:
                default:
                    return false;
            }
        }

        public void RowMarkMatchType(GridRow row, MatchType matchType)
        {
            // Without a valid hidden sort column, rows are left unmarked.
            if (_sortColumn >= 0 && row.Cells.IsValidIndex(_sortColumn))
            {
                // unmached rows are fist, matches are second sorted
                row.Cells[_sortColumn].Text =
                    matchType == MatchType.NotMatching ? "0" : "1";
            }
        }

        public MatchType filterIsMatching(GridRow row, StringMatcher matcher)
        {
            var text = new System.Text.StringBuilder();
            // With a valid filter column only that cell is matched. Otherwise each visible
            // non-null cell is followed by a tab: cells "Engine" and "12" give "Engine\t12\t".
            // Hidden columns, such as the sort column holding "0"/"1", never take part.
            if (this.sandGrid.Columns.IsValidIndex(_filterColumn))
            {
                object cellValue = row.GetCellValue(this.sandGrid.Columns[_filterColumn]);
                if (cellValue != null)
                {
                    text.Append(cellValue.ToString());
                }
            }
            else
            {
                foreach (GridColumn column in this.sandGrid.Columns)
                {
                    object value = row.GetCellValue(column);
                    if (value != null && column.Visible)
                    {
                        text.Append(value.ToString());
                        text.Append('\t');
                    }
                }
            }
            return matcher.matchEx(text.ToString());
        }
        #endregion
        #endregion

        #region UI Events

        private void SandGridFilter_Load(object sender, EventArgs e)
        {
            btnSearch.Text = GridSearchMode == SearchMode.Filtering ?
                Properties.Resources.strBtnFilter : Properties.Resources.strBtnSearch;
            // The check happens once, in Load. With 0 the Elapsed handler is never attached, so
            // key presses start the timer without effect, and only Enter, F3 or the button apply
            // the filter.
            if (TypeAheadTimer > 0)
            {
                delayTimer.Interval = TypeAheadTimer;
                // Elapsed is raised on the UI thread, so the InvokeRequired branch in AppendFilter
                // is not needed on this path.
                delayTimer.SynchronizingObject = this;
                delayTimer.Elapsed += DelayTimer_Elapsed;
            }
        }

        private void DelayTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer repeats by default. Disabling it first makes the filter run once
            // per typing pause.
            delayTimer.Enabled = false;
            AppendFilter(filter.Text);
        }

        public void filter_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to both the text box and the button, so F3 repeats the search from either.
            if (e.KeyCode == Keys.F3 && e.Modifiers == Keys.None)
            {
                AppendFilter(filter.Text);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Inherits KeyPress event for the filter (on demand turned) timer.<br/>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Filter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Stops a pending countdown so the same text is not filtered a second time when
                // the timer fires.
                if (delayTimer.Enabled)
                    delayTimer.Enabled = false;
                AppendFilter(filter.Text);
                e.Handled = true;
            }
            else
            {
                if (delayTimer.Enabled)
                {
                    // Switching it off and on restarts the countdown. Later keys inside the
                    // interval return here without clearing _searchIterator; a changed text still
                    // forces a new iterator in AppendFilter.
                    delayTimer.Enabled = false;
                    delayTimer.Enabled = true;
                    return;
                }
                else
                {
                    delayTimer.Enabled = true;
                }
                _searchIterator = null;
            }
        }

        /// <summary>
        /// Paint event of the sandGrid is inheritated to display the counter with the selected row index and total
        /// numer of available rows.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SandGrid_Paint(object sender, PaintEventArgs e)
        {
            // The counter is recomputed on every grid paint.
            UpdateSelectionCounter();
        }

        /// <summary>
        /// if user change a sort order we need to reset the sand grid filter
        /// </summary>
        /// <param name="sender">SandGrid which was sorted</param>
        /// <param name="e">type is not specified</param>
        private void SandGrid_SortChanged(object sender, GridEventArgs e)
        {
            // Only the text box and its colour are reset. Row states and filteredOut stay as the
            // last AppendFilter left them.
            filter.Text = "";
            UpdateColor(filter.Text);
        }

        private void SandGrid_AfterExpand(object sender, GridRowExpandCollapseEventArgs e)
        {
            if (!expandTree)
            {
                // In IncementalSearch mode this also advances the selection to the next match.
                AppendFilter(filter.Text);
            }
            UpdateSelectionCounter();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            AppendFilter(filter.Text);
        }
        #endregion

        #region UI helpers
        /// <summary>
        /// Counts root rows plus the direct children of expanded roots. Deeper levels and filtered
        /// state are ignored: 3 roots, one expanded with 4 children, gives 7.
        /// </summary>
        private int getRowCount(GridRowCollection rows)
        {
            int count = rows.Count;
            foreach (GridRow row in rows)
            {
                if (row.Expanded && row.NestedRows != null)
                {
                    count += row.NestedRows.Count;
                }
            }
            return count;
        }

        private void UpdateSelectionCounter()
        {
            if (_elementsCount == ElementsCount.DoNotShow)
            {
                return;
            }
            int numValidRows = getRowCount(sandGrid.Rows);
            if (_elementsCount == ElementsCount.ShowFilteredAndAll)
            {
                // if filter is active, write result and available entries count
                if (filteredOut > 0)
                {
                    counter.Text = string.Format("{0} / {1}",
                        numValidRows - filteredOut, numValidRows);
                }
                // if search is active, write result count to visible number of all results
                else if (_searchIterator != null &&
                         _searchIterator.MatchCounter > 0)
                {
                    counter.Text = string.Format(
                        "{0} / {1}",
                        _searchIterator.MatchCounter, numValidRows);
                }
                else
                {
                    // write just the available entries count.
                    counter.Text = numValidRows.ToString();
                }
            }
            else
            {
                // write just the available entries count.
                counter.Text = numValidRows.ToString();
            }
        }

        /// <summary>
        /// update the search filter background color
        /// </summary>
        /// <param name="text">filter expression string to check if the filter expression is
        /// empty, then there is no active filter.</param>
        private void UpdateColor(string text)
        {
            // highlight background if search text is active
            if (text.Equals(""))
            {
                // Resets to white, not to the colour the text box had before.
                filter.BackColor = Color.White;
            }
            else
            {
                filter.BackColor = this._activeFilterBackgroundColor;
            }

            filter.Refresh();
            counter.Refresh();
        }

        public void ResetSearch()
        {
            if (_searchIterator != null)
            {
                // The next search trigger starts from the first row again.
                _searchIterator.Reset();
                _searchIterator = null;
            }
        }

        /// <summary>
        /// string which contains user entry of the filter including wildcards
        /// "*" for 0..n
        /// "?" for exactly one
        /// "|" for or
        /// string "Mana*|tra?" for example will match ManAgEr (ignore case)
        ///            and it will match transporter (it shows the or symbol
        ///            works).
        /// </summary>
        public string FilterText
        {
            get { return this.filter.Text; }
            set
            {
                // Applies immediately, bypassing the timer. In search mode this moves the
                // selection to the first match.
                filter.Text = value;
                AppendFilter(filter.Text);
            }
        }
        #endregion
    }
}
