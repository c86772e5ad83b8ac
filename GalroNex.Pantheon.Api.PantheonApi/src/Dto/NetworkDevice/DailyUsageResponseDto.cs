/*
 * Adds an Items sequence of DailyUseReportItemDto to the fields inherited from
 * NetworkDeviceUsageResponseDto.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class DailyUsageResponseDto : NetworkDeviceUsageResponseDto
	{
		public IEnumerable<DailyUseReportItemDto> Items { get; set; }
	}
}
