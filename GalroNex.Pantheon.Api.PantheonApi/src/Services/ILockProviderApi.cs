using System.Net.Http;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Lock;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Lock Provider API
    /// </summary>
    public interface ILockProviderApi
    {
        /// <summary>
        /// Obtain the contact's mobile key.
        /// </summary>
        /// <param name="deviceInfo">The device information.</param>
        /// <returns>The key.</returns>
        [Post("/LockProvider/mobile-key")]
        Task<HttpResponseMessage> ObtainMobileKey([Body] DeviceInfoDto deviceInfo);
    }
}
