using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// DeviceInfo Provider
    /// </summary>
    public interface IDeviceInfoManager
    {
        /// <summary>
        /// Gets instance of DeviceInfo
        /// </summary>
        DeviceInfo GetDeviceInfo();
    }
}
