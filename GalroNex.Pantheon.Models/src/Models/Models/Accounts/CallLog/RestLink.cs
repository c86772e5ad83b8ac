/*
 * A named hyperlink with an optional relation type; CallLog holds a list of these.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog
{
    public class RestLink
    {
        public string Name { get; set; }
        public string Href { get; set; }
        public RestLinkRel? Rel { get; set; }
    }
}
