using System.Text.RegularExpressions;

namespace Vector.CANalyzer.SandGridFilter
{
    /// <summary>
    /// matches a text against a filter expression, ignoring case:
    /// "*" for 0..n characters, "?" for exactly one, "|" separates alternatives,
    /// every other character stands for itself.
    /// </summary>
    public class StringMatcher
    {
        private Regex _complete;
        private Regex _partial;

        public StringMatcher(string searchExp)
        {
            // An empty expression gives one empty alternative. That alternative matches any text
            // partially, and only empty text completely.
            string[] alternatives = searchExp.Split('|');
            for (int i = 0; i < alternatives.Length; i++)
            {
                // Escaping first keeps every other character literal. Only the escaped "\*" and
                // "\?" then become wildcards, so "a.c" turns into "a\.c".
                alternatives[i] = Regex.Escape(alternatives[i]).Replace(@"\*", ".*").Replace(@"\?", ".");
            }
            string pattern = string.Join("|", alternatives);
            RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            // The group makes ^ and \z bind every alternative, not just the first and the last. \z
            // also rejects a trailing newline, which $ would accept.
            _complete = new Regex("^(?:" + pattern + @")\z", options);
            _partial = new Regex(pattern, options);
        }

        public MatchType matchEx(string text)
        {
            // Complete is tested first, because every complete match is also a partial one.
            if (_complete.IsMatch(text))
            {
                return MatchType.CompleteMatch;
            }
            return _partial.IsMatch(text) ? MatchType.PartialMatch : MatchType.NotMatching;
        }
    }
}
