namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Ids of a booking service's delivery type: none, or once per delegate (attendee).
    /// </summary>
    public enum ServiceDeliveryTypes
    {
        None = 0,
        Delegates = 2
    }
}
