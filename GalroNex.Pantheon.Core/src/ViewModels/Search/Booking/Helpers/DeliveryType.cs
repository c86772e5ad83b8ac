namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers
{
    /// <summary>
    /// The price calculator's name of the delivery type whose quantity shows in the service name:
    /// the per-occupant id of ServiceDeliveryTypeEnum.
    /// </summary>
    internal enum DeliveryType
    {
        Decides = ServiceDeliveryTypeEnum.PerOccupant
    }
}
