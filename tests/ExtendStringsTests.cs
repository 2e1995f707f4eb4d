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
            Assert.False("".IsIn("abcde"));

            Assert.True("Wizard".IsLike("wiz%"));
            Assert.True("Wizard".IsLike("%ARD"));
            Assert.True("Wizard".IsLike("%za%"));
            Assert.False("Wizard".IsLike("za"));

            Assert.True("42".IsInteger());
            Assert.False("4.2".IsInteger());
            Assert.True((4.2).ToString().IsDouble());
            Assert.True((4.2m).ToString().IsDecimal());
            Assert.True((4.2).ToString().IsNumeric());
            Assert.False("4x".IsNumeric());

            Assert.True("someone@example.com".IsValidEmail());
            Assert.False("someone@".IsValidEmail());
            Assert.False(((string)null).IsValidEmail());

            Assert.Equal("Hello World", "HELLO world".Capitalize());
        }
    }
}
