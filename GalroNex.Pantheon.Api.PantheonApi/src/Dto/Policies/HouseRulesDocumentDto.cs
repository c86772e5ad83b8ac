/*
 * Holds a house-rules document's country code, URL and names as strings, with no behaviour.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Policies
{
    public sealed class HouseRulesDocumentDto
    {
        public string CountryIsoCode { get; set; }
        public string Url { get; set; }
        public string DocumentName { get; set; }
        public string DocumentTypeName { get; set; }
    }
}
