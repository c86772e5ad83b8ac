/*
 * Pairs an integer Day with a double Value.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class DailyUsageDto
	{
		public int Day { get; set; }

		public double Value { get; set; }
	}
}
