// ServiceDeliveryTypeEnum: delivery type ids of a bookable service as ServiceDataTemplateSelector names them (GalroNex.Pantheon.Core's internal Core.ViewModels.Search.ServiceDeliveryTypeEnum gives the same ids: PerBooking, PerDuration, PerOccupant).
namespace GalroNex.Pantheon.Models.Enums
{
    /// <summary>
    /// Id of ServiceDeliveryType: None (once per booking), Single (per duration), Multiple (per
    /// occupant).
    /// </summary>
    public enum ServiceDeliveryTypeEnum
    {
        None = 0,
        Single = 1,
        Multiple = 2
    }
}
