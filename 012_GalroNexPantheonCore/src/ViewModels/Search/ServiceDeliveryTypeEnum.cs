namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by AddServicePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ServiceDeliveryTypeEnum
    {
        public const string PerBooking = nameof(PerBooking);
        public const string PerDuration = nameof(PerDuration);
        public const string PerOccupant = nameof(PerOccupant);
    }
}
