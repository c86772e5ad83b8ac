/*
 * Describes one region filter option as a string id and name pair.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    public sealed class RegionFilter
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
