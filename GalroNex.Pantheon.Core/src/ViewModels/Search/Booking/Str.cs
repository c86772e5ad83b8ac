namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking
{
    /// <summary>
    /// Keys used by ConfirmBookingPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Str
    {
        public const string NumberOfPeople = nameof(NumberOfPeople);
        public const string PeopleText = nameof(PeopleText);
        public const string SinglePersonText = nameof(SinglePersonText);
    }
}
