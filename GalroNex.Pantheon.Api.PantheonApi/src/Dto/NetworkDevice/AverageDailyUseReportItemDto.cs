/*
 * Holds one Hour with Incoming and Outgoing double values; AverageDailyUsageResponseDto carries a
 * sequence of these.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class AverageDailyUseReportItemDto
	{
		public int Hour { get; set; }

		public double Incoming { get; set; }

		public double Outgoing { get; set; }
	}
}
