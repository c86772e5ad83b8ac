namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers
{
    /// <summary>
    /// Keys used by ReservationPlaceAndTypeHelper: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class DeskLiterals
    {
        public const string FloorTypeLiteral = nameof(FloorTypeLiteral);
    }
}
