/*
 * Describes one MacAddress's usage for a day: a Date plus separate Month and Day integers, a
 * nested HourlyUsageDto sequence, an IsInCentreUsage flag, and incoming, outgoing and total
 * figures in megabytes.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class DailyUseReportItemDto
	{
		public string MacAddress { get; set; }

		public DateTime Date { get; set; }

		public int Month { get; set; }

		public int Day { get; set; }

		public IEnumerable<HourlyUsageDto> HourlyUsageData { get; set; }

		public bool IsInCentreUsage { get; set; }

		public double IncomingUsageInMb { get; set; }

		public double OutgoingUsageInMb { get; set; }

		public double TotalUsageInMb { get; set; }
	}
}
