using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for lock provider remote service
    /// </summary>
    public interface ILockProviderRemoteService
    {
        /// <summary>
        /// Asynchronously obtains the mobile key
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="MobileKeyInfo"/></returns>
        Task<ResponseData<MobileKeyInfo>> ObtainMobileKey(DeviceInfo deviceInfo);
    }
}
