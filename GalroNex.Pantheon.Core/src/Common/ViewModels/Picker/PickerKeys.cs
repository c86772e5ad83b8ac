namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker
{
    // Translation keys and navigation parameter names the pickers of this namespace read; each key
    // is the member's own name unless the senders hand it under a shared key (the title, "Title").
    internal static class Constants
    {
        internal static class ResourceKeys
        {
            public const string Next = nameof(Next);
            public const string PickerNoneOption = nameof(PickerNoneOption);
        }

        internal static class NavigationConstants
        {
            public const string QuantityPickerParameters = nameof(QuantityPickerParameters);
            public const string TitleKey = "Title";
        }
    }
}
