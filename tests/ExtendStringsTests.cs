/*
 * Runs the string extensions on small literals: containment, %-wildcard likeness, number parsing,
 * email form, capitalizing, positions of digits and letters, and a UTF-8 byte round trip.
 */
using ObjectExtensions;
using Xunit;

namespace WpfWizard.Tests
{
    public class ExtendStringsTests
    {
        [Fact]
        public void StringChecks()
        {
            Assert.True("cd".IsIn("abcde"));
            Assert.False("CD".IsIn("abcde"));
            Assert.True("CD".IsIn("abcde", caseSensitive: false));
            // The empty string is reported as not contained.
            Assert.False("".IsIn("abcde"));

            Assert.True("Wizard".IsLike("wiz%"));
            Assert.True("Wizard".IsLike("%ARD"));
            Assert.True("Wizard".IsLike("%za%"));
            Assert.False("Wizard".IsLike("za"));

            Assert.True("42".IsInteger());
            Assert.False("4.2".IsInteger());
            // ToString follows the current culture, so the text carries whatever decimal separator
            // that culture uses.
            Assert.True((4.2).ToString().IsDouble());
            Assert.True((4.2m).ToString().IsDecimal());
            Assert.True((4.2).ToString().IsNumeric());
            Assert.False("4x".IsNumeric());

            Assert.True("someone@example.com".IsValidEmail());
            Assert.False("someone@".IsValidEmail());
            Assert.False(((string)null).IsValidEmail());

            // Each word ends up with one capital letter followed by lower case.
            Assert.Equal("Hello World", "HELLO world".Capitalize());
        }

        [Fact]
        public void PositionsOfNumbersLettersAndOthers()
        {
            Assert.Equal(2, "ab12".IndexOfFirstNumber());
            Assert.Equal(-1, "abc".IndexOfFirstNumber());
            Assert.Equal(2, "12ab".IndexOfAlpha());
            Assert.Equal(-1, "123".IndexOfAlpha());
            // The hyphen at index 2 is the first character that is not a letter.
            Assert.Equal(2, "ab-1".IndexOfNonAlpha());
            Assert.Equal(-1, "ab12".IndexOfNonAlpha());
        }

        [Fact]
        public void ByteArraysRoundTrip()
        {
            // UTF-8 writes a as one byte and é as the two bytes C3 A9.
            Assert.Equal(new byte[] { 0x61, 0xC3, 0xA9 }, "a\u00e9".ToByteArray());
            Assert.Equal("a\u00e9", string.Empty.FromByteArray("a\u00e9".ToByteArray()));
        }
    }
}
