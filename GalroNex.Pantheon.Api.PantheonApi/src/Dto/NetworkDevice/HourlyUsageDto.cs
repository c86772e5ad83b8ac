/*
 * One Hour's entry within DailyUseReportItemDto.HourlyUsageData: incoming, outgoing and total
 * megabyte figures plus an IsInCentreUsage flag.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class HourlyUsageDto
	{
		public int Hour { get; set; }

		public bool IsInCentreUsage { get; set; }

		public double IncomingUsageInMb { get; set; }

		public double OutgoingUsageInMb { get; set; }

		public double TotalUsageInMb { get; set; }
	}
}
