/*
 * Checks how StringMatcher grades whole, partial and failed matches, and that characters other
 * than the wildcards are literal.
 */
using Xunit;

namespace Vector.CANalyzer.SandGridFilter.Tests
{
    public class StringMatcherTests
    {
        [Fact]
        public void MatchesWholeTextPartOfItOrNothing()
        {
            StringMatcher matcher = new StringMatcher("Mana*|tra?");

            Assert.Equal(MatchType.CompleteMatch, matcher.matchEx("ManAgEr"));
            // "tra?" matches "tran" inside the text but not the whole of it.
            Assert.Equal(MatchType.PartialMatch, matcher.matchEx("transporter"));
            // "?" needs exactly one more character after "tra", and "Mana" does not occur.
            Assert.Equal(MatchType.NotMatching, matcher.matchEx("tra"));
        }

        [Fact]
        public void OtherCharactersAreLiteral()
        {
            // The dot is literal, so it does not match "b".
            Assert.Equal(MatchType.NotMatching, new StringMatcher("a.c").matchEx("abc"));
            Assert.Equal(MatchType.PartialMatch, new StringMatcher("(x").matchEx("f(x)"));
        }
    }
}
