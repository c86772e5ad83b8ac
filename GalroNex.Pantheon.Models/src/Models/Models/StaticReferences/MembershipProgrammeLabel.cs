/*
 * Holds a membership programme label's identifier, description and optional customer type
 * identifier.
 */
namespace GalroNex.Pantheon.Models.Models.StaticReferences
{
    public sealed class MembershipProgrammeLabel
    {
        public string Id { get; set; }

        public string Description { get; set; }

        public int? CustomerTypeId { get; set; }
    }
}
