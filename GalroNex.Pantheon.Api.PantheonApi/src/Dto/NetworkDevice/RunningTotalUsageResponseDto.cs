/*
 * Adds per-device running-total items to the inherited downloaded, uploaded and total figures.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public sealed class RunningTotalUsageResponseDto : NetworkDeviceUsageResponseDto
    {
        public IEnumerable<RunningTotalReportItemDto> Items { get; set; }
    }
}
