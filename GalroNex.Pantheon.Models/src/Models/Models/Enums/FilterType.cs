/*
 * Filter kinds numbered implicitly 0 to 6, with Location first.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum FilterType
    {
        Location,
        KeyContact,
        HomeCentre,
        AdminPermissions,
        TypeOfContact,
        MembershipSubscription,
        NetworkDevice,
    }
}
