/*
 * A named link with an optional relation kind, listed on call log entries.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog
{
    public sealed class RestLinkDto
    {
        public string Name { get; set; }
        public string Href { get; set; }
        public RestLinkRelDto? Rel { get; set; }
    }
}
