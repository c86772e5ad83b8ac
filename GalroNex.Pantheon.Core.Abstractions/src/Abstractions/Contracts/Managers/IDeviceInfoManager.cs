using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    /// <summary>
    /// Device Info Manager
    /// </summary>
    public interface IDeviceInfoManager
    {
        /// <summary>
        /// Gets device info with metas and channel code filled.
        /// </summary>
        /// <returns>Code filled device info.</returns>
        DeviceInfo GetDeviceInfo();
    }
}
