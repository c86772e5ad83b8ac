namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Delivery type ids of a bookable service, as the server sends them in ServiceDeliveryType.Id:
    /// the ids BookingDetailsPageViewModel tests literally and the order of the add-service templates
    /// (none, single, multiple).
    /// </summary>
    internal enum ServiceDeliveryTypeEnum
    {
        PerBooking = 0,
        PerDuration = 1,
        PerOccupant = 2
    }
}
