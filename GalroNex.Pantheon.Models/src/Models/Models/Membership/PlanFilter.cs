/*
 * Describes one plan filter option by id, name and monthly entitlement type, all as strings.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    public sealed class PlanFilter
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string EntitlementPerMonthType { get; set; }
    }
}
