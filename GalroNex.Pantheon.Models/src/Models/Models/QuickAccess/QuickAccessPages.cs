/*
 * Quick access pages numbered 0 to 6; Account has the value of AccessCard, 5, so the two compare
 * equal.
 */
namespace GalroNex.Pantheon.Models.Models.QuickAccess
{
    public enum QuickAccessPages
    {
        UnlockDoor,
        WorldKeyPin,
        Memberships,
        VirtualOffices,
        Benefits,
        AccessCard,
        AuthenticationCode,
        Account = AccessCard
    }
}
