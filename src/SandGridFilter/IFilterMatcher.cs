using Divelements.SandGrid;

namespace Vector.CANalyzer.SandGridFilter
{
    /// <summary>
    /// decides how a grid row matches a filter expression
    /// </summary>
    public interface IFilterMatcher
    {
        /// <summary>
        /// Gives the MatchType of the whole row for the matcher's expression.
        /// </summary>
        MatchType filterIsMatching(GridRow row, StringMatcher matcher);
    }
}
