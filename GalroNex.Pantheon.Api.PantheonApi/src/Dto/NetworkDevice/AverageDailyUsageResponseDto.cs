/*
 * Adds an Items sequence of Hour, Incoming and Outgoing entries to the fields inherited from
 * NetworkDeviceUsageResponseDto.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class AverageDailyUsageResponseDto : NetworkDeviceUsageResponseDto
	{
		public IEnumerable<AverageDailyUseReportItemDto> Items { get; set; }
	}
}
