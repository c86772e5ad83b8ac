/*
 * Pairs one MAC address with its sequence of daily usage entries for a running-total report.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public sealed class RunningTotalReportItemDto
    {
        public string MacAddress { get; set; }
        public IEnumerable<DailyUsageDto> Data { get; set; }
    }
}
