/*
 * Checks the list extensions against small hand-worked lists: modes, median, ranged averages,
 * variance and deviation, order-free content equality, comparison of pairs by named properties,
 * delimited joins and %-wildcard matching.
 */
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

            // Only 2 repeats here; with a tie both tied values come back, and with no repeat the
            // result is empty.
            Assert.Equal(new List<double> { 2 }, values.Modes());
            Assert.Equal(new List<double> { 1, 2 }, new List<double> { 1, 2, 1, 2, 3 }.Modes());
            Assert.Empty(new List<double> { 1, 2, 3 }.Modes());

            Assert.Equal(2, values.Median());
            // Sorted to 1, 2, 3, 4, the two middle values average to 2.5.
            Assert.Equal(2.5, new List<double> { 4, 1, 3, 2 }.Median(1));

            List<double> range = new List<double> { 1, 2, 3 };
            Assert.Equal(2, range.Average(0));
            // Indexes 1 and 2 give (2 + 3) / 2 = 2.5, and index 2 alone gives 3.
            Assert.Equal(2.5, range.Average(1, 3));
            Assert.Equal(3, range.Average(2, 3));

            // The mean is 2.4; the squared deviations 0.36, 1.96, 0.16, 0.16 and 2.56 sum to 5.2,
            // and 5.2 / 5 = 1.04, so the count, not the count minus one, divides.
            Assert.Equal(1.04, values.Variance(), 10);
            Assert.Equal(System.Math.Sqrt(1.04), values.StandardDeviation(), 10);
            // An empty list is expected to give 0.
            Assert.Equal(0, new List<double>().StandardDeviation());
        }

        [Fact]
        public void ComparingLists()
        {
            Assert.True(new List<int>().ContentsEqual(new List<int>()));
            Assert.True(new List<int> { 1, 2, 3 }.ContentsEqual(new List<int> { 3, 1, 2 }));
            Assert.False(new List<int> { 1, 2 }.ContentsEqual(new List<int> { 1, 3 }));
            // Order is ignored but repeats count, so an extra 2 makes the lists differ.
            Assert.False(new List<int> { 1, 2 }.ContentsEqual(new List<int> { 1, 2, 2 }));

            List<KeyValuePair<string, int>> these = new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>("a", 1), new KeyValuePair<string, int>("b", 2)
            };
            List<KeyValuePair<string, int>> those = new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>("x", 1), new KeyValuePair<string, int>("b", 2)
            };
            Assert.True(these.PropertiesEqual(those, new[] { "Value" }));
            // The keys of the first pair differ, a against x.
            Assert.False(these.PropertiesEqual(those, new[] { "Key", "Value" }));
            // Lists of different lengths never match.
            Assert.False(these.PropertiesEqual(those.GetRange(0, 1), new[] { "Value" }));
            Assert.True(these.PropertiesEqual(those, null));
        }

        [Fact]
        public void StringListsDelimitedAndLike()
        {
            List<string> list = new List<string> { "Alpha", "Beta", "Gamma", "Delta" };

            Assert.Equal("Alpha;Beta;Gamma;Delta", list.AsSemiColonDelimited());
            Assert.Equal("Beta, Gamma", list.AsDelimitedString(", ", 1, 2));
            // Starting at index 4 of a four-item list leaves nothing to join.
            Assert.Equal(string.Empty, list.AsDelimitedString(",", 4));

            Assert.True(list.ContainsLike("%ETA"));
            // Without % the pattern must match a whole item.
            Assert.False(list.ContainsLike("ETA"));
            Assert.True(list.ToArray().ContainsLike("gam%"));
            Assert.Equal(2, list.IndexOfLike("%MM%"));
            Assert.Equal(-1, list.IndexOfLike("%ZZ%"));
            Assert.Equal(3, list.ToArray().IndexOfLike("delta"));
            // Plain IndexOf matches case exactly, unlike IndexOfLike.
            Assert.Equal(-1, list.ToArray().IndexOf("beta"));
        }
    }
}
