/*
 * Describes a named link with its href and an optional relation.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public sealed class RestLink
    {
        public string Name { get; set; }
        public string Href { get; set; }
        public RestLinkRel? Rel { get; set; }
    }
}
