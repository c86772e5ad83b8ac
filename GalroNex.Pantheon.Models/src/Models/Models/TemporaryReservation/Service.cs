/*
 * Describes a bookable service with its names, delivery type, pricing and flags; it derives from
 * ObservableObject so subclasses such as ServiceModel can raise change notifications, though its
 * own auto-properties raise none.
 */
namespace GalroNex.Pantheon.Models.Models.TemporaryReservation;

using Xamarin.CommunityToolkit.ObjectModel;

using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;

public class Service : ObservableObject
{
    public int Id { get; set; }

    public string Name { get; set; }

    public string CommonName { get; set; }

    public string Description { get; set; }

    public IdNamePair ServiceDeliveryType { get; set; }

    public bool RequiresAdvanceNotice { get; set; }

    public bool IsVariablePrice { get; set; }

    public bool MustMatchDelegates { get; set; }

    public Price Price { get; set; }
}
