namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers
{
    /// <summary>
    /// Keys used by BookingPriceCalculator: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class DeliveryType
    {
        public const string Decides = nameof(Decides);
    }
}
