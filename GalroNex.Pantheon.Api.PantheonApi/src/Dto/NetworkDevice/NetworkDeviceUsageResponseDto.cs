/*
 * Abstract base with the downloaded, uploaded and total figures that usage responses share.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public abstract class NetworkDeviceUsageResponseDto
    {
        public double Downloaded { get; set; }
        public double Uploaded { get; set; }
        /// <summary>
        /// Stored as given; nothing here computes it from the other two.
        /// </summary>
        public double Total { get; set; }
    }
}
