/*
 * Lazily walks a row sequence, yielding only rows the given filter reports as matching and
 * counting them as it goes. The cached Iterator lets callers step one match per call, and Reset
 * drops that enumerator and zeroes the count so the next access restarts from the first row.
 */
using Divelements.SandGrid;
using System.Collections;
using System.Collections.Generic;

namespace Vector.CANalyzer.SandGridFilter
{
    public class SearchIterator : IEnumerable<GridRow>
    {
        private IEnumerable _iterator;
        private StringMatcher _matcher;
        private IEnumerator<GridRow> _it;
        private IFilterMatcher _filter;
        private string _filterText = string.Empty;

        /// <summary>
        /// Counts only matches yielded so far, not every match in the sequence.
        /// </summary>
        private int _matchCounter; // serial number of rows with match

        public SearchIterator(IEnumerable iterator, string filterText,
            StringMatcher matcher, IFilterMatcher filter)
        {
            _iterator = iterator;
            _matcher = matcher;
            _filter = filter;
            _filterText = filterText;
        }

        public int MatchCounter => _matchCounter;

        public IEnumerator<GridRow> Iterator
        {
            get
            {
                // Caching the enumerator lets each MoveNext continue from the previous match
                // instead of restarting.
                if (_it == null)
                {
                    _it = GetEnumerator();
                }
                return _it;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<GridRow> GetEnumerator()
        {
            foreach (GridRow row in _iterator)
            {
                // Every visited row is expanded, even one that then fails the match.
                row.Expanded = true;
                if (_filter.filterIsMatching(row, _matcher) ==
                    MatchType.NotMatching)
                {
                    continue;
                }
                else
                {
                    _matchCounter++;
                    yield return row;
                }
            }
        }

        public string FilterText => this._filterText;

        public void Reset()
        {
            this._it = null;
            _matchCounter = 0;
        }
    }
}
