namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Price unit ids of a service (Price.Unit.Id): 1000 is the per-hour unit the add-service
    /// template selector tests, 1009 the unit BookingDetailsPageViewModel scales by occupants.
    /// </summary>
    internal enum PriceUnitTypeEnum
    {
        Hour = 1000,
        UnitPerHour = 1009
    }
}
