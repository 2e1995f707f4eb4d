/*
 * Checks that AddRange appends after the existing items in their given order and that Sort
 * reorders the collection in place by a key.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectExtensions;
using Xunit;

namespace WpfWizard.Tests
{
    public class ExtendObservableCollectionsTests
    {
        [Fact]
        public void AddRangeThenSortByKey()
        {
            ObservableCollection<string> collection = new ObservableCollection<string> { "ccc" };
            collection.AddRange(new List<string> { "a", "bbbb", "dd" });
            Assert.Equal(new[] { "ccc", "a", "bbbb", "dd" }, collection);

            // Lengths 1, 2, 3 and 4 give the expected ascending order.
            collection.Sort(item => item.Length);
            Assert.Equal(new[] { "a", "dd", "ccc", "bbbb" }, collection);
        }
    }
}
