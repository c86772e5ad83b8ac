namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by MakeBookingPageViewModel.OtherPickers: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TranslationDictionary
    {
        public const string confirm_your_booking_in_the_booking_page = nameof(confirm_your_booking_in_the_booking_page);
        public const string pick_time = nameof(pick_time);
        public const string select_number_of_people = nameof(select_number_of_people);
        public const string select_your_order = nameof(select_your_order);
        public const string select_your_room = nameof(select_your_room);
        public const string select_your_time = nameof(select_your_time);
        public const string select_your_workspace = nameof(select_your_workspace);
    }
}
