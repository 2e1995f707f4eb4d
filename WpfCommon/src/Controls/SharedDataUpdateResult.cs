/*
 * Outcomes that WizardSharedDataItem.Update records after an attempt to replace its stored value.
 */
namespace WpfCommon.Controls
{
    public enum SharedDataUpdateResult
    {
        OriginalData,
        Updated,
        ValuesAreEqual,
        WrongType
    }
}
