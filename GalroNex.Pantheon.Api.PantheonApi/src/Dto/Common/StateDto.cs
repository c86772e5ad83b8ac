/*
 * Identifies one state or region by Id, name and code, and links it to its country by a
 * three-letter ISO code and an ISO number held as a string.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public sealed class StateDto
    {
        public int Id { get; set; }

        public string CountryIsoCodeThreeLetter { get; set; } = default!;

        public string CountryIsoNumber { get; set; } = default!;

        public string StateName { get; set; } = default!;

        public string StateCode { get; set; } = default!;
    }
}
