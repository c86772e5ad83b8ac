namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker
{
    // Navigation parameter names and translation keys the date and time picker reads; each key is
    // the member's own name.
    internal static class NavigationParametersKeys
    {
        public const string START_AND_END_DATETIME_PICKER_PARAMETER = nameof(START_AND_END_DATETIME_PICKER_PARAMETER);
        public const string TITLE_PARAMETER = nameof(TITLE_PARAMETER);
    }

    internal static class StringContent
    {
        public const string Cancel = nameof(Cancel);
        public const string Select = nameof(Select);
    }
}
