/*
 * Adds contact, MAC address and sorting filters to the paging fields inherited from
 * PagedRequestDto.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public sealed class NetworkDevicesRequestDto : PagedRequestDto
    {
        public string ContactId { get; set; }
        public string MacAddress { get; set; }
        /// <summary>
        /// Sort field and direction are free text and are not checked here.
        /// </summary>
        public string SortBy { get; set; }
        public string SortDirection { get; set; }
    }
}
