/*
 * Plan values are 0, 5, 10 and 99; any other number cast to this type names no plan.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum MembershipPlan
    {
        NO_VISITS = 0,
        LIMITED_5 = 5,
        LIMITED_10 = 10,
        UNLIMITED = 99,
    }
}
