/*
 * Minimal geographic record of a centre, whose number is read from and written to JSON under the
 * name "id".
 */
#nullable enable
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class CentreGeoInfoDto
    {
        [JsonProperty("id")]
        public string? CentreNumber { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
