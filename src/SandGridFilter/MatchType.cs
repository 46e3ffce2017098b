namespace Vector.CANalyzer.SandGridFilter
{
    /// <summary>
    /// result of matching a filter expression against a text
    /// </summary>
    public enum MatchType
    {
        /// <summary>
        /// an alternative of the expression matches the whole text
        /// </summary>
        CompleteMatch,
        /// <summary>
        /// an alternative of the expression matches a part of the text
        /// </summary>
        PartialMatch,
        /// <summary>
        /// No alternative of the expression occurs anywhere in the text.
        /// </summary>
        NotMatching
    }
}
