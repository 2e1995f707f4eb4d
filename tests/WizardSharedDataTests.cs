/*
 * Walks one named item through WizardSharedData: it is added by AddUpdateItem, then offered the
 * same value, a new value and a value of another type, then deleted. UpdateResult is checked at
 * each step, and a second item must stay untouched.
 */
using WpfCommon.Controls;
using Xunit;

namespace WpfWizard.Tests
{
    public class WizardSharedDataTests
    {
        [Fact]
        public void AddGetUpdateAndDelete()
        {
            WizardSharedData data = new WizardSharedData();
            data.Add(new WizardSharedDataItem("SampleData", "Sample data"));
            Assert.Null(data.GetItem("SampleDataChanged"));

            data.AddUpdateItem("SampleDataChanged", "first");
            // The reference is kept: later updates change this same object, so its UpdateResult
            // can be read directly.
            WizardSharedDataItem item = data.GetItem("SampleDataChanged");
            Assert.Equal("first", item.Value);
            Assert.Equal(SharedDataUpdateResult.OriginalData, item.UpdateResult);

            data.AddUpdateItem("SampleDataChanged", "first");
            Assert.Equal(SharedDataUpdateResult.ValuesAreEqual, item.UpdateResult);

            data.AddUpdateItem("SampleDataChanged", "second");
            Assert.Equal(SharedDataUpdateResult.Updated, item.UpdateResult);
            Assert.Equal("second", data.GetItem("SampleDataChanged").Value);

            data.AddUpdateItem("SampleDataChanged", 3);
            // The stored string stays when an int is offered.
            Assert.Equal(SharedDataUpdateResult.WrongType, item.UpdateResult);
            Assert.Equal("second", item.Value);

            data.DeleteItem("SampleDataChanged");
            Assert.Null(data.GetItem("SampleDataChanged"));
            Assert.Equal("Sample data", data.GetItem("SampleData").Value);
            Assert.Single(data);
        }
    }
}
