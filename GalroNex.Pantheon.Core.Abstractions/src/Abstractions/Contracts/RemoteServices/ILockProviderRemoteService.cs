using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Remote Service to work with the Lock Providers
    /// </summary>
    public interface ILockProviderRemoteService
    {
        /// <summary>
        /// Obtain the MobileKey from Partner Service 
        /// </summary>
        /// <param name="deviceInfo">Mac address of the device.</param>
        /// <returns>mobile key</returns>
        Task<ResponseData<MobileKeyInfo>> ObtainMobileKey(DeviceInfo deviceInfo);
    }
}
