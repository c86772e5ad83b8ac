/*
 * Describes one type filter option as a string id and name.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    public sealed class TypeFilter
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
