using System.Collections.Generic;
using ObjectExtensions;
using Xunit;

namespace WpfWizard.Tests
{
    public class ExtendListTests
    {
        [Fact]
        public void StatisticsOfAList()
        {
            List<double> values = new List<double> { 3, 1, 2, 2, 4 };

            Assert.Equal(new List<double> { 2 }, values.Modes());
            Assert.Equal(new List<double> { 1, 2 }, new List<double> { 1, 2, 1, 2, 3 }.Modes());
            Assert.Empty(new List<double> { 1, 2, 3 }.Modes());

            Assert.Equal(2, values.Median());
            Assert.Equal(2.5, new List<double> { 4, 1, 3, 2 }.Median(1));

            Assert.Equal(1.04, values.Variance(), 10);
            Assert.Equal(System.Math.Sqrt(1.04), values.StandardDeviation(), 10);
            Assert.Equal(0, new List<double>().StandardDeviation());
        }

        [Fact]
        public void StringListsDelimitedAndLike()
        {
            List<string> list = new List<string> { "Alpha", "Beta", "Gamma", "Delta" };

            Assert.Equal("Alpha;Beta;Gamma;Delta", list.AsSemiColonDelimited());
            Assert.Equal("Beta, Gamma", list.AsDelimitedString(", ", 1, 1));
            Assert.Equal(string.Empty, list.AsDelimitedString(",", 4));

            Assert.True(list.ContainsLike("%ETA"));
            Assert.False(list.ContainsLike("ETA"));
            Assert.True(list.ToArray().ContainsLike("gam%"));
            Assert.Equal(2, list.IndexOfLike("%MM%"));
            Assert.Equal(-1, list.IndexOfLike("%ZZ%"));
            Assert.Equal(3, list.ToArray().IndexOfLike("delta"));
            Assert.Equal(-1, list.ToArray().IndexOf("beta"));
        }
    }
}
