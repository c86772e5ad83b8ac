using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Lock;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Lock provider service.
    /// </summary>
    public sealed class LockProviderRemoteService : DataManagerBase, ILockProviderRemoteService
    {
        /// <summary>
        /// Client for the lock provider API, used only by ObtainMobileKey.
        /// </summary>
        private readonly ILockProviderApi _lockProviderApi;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LockProviderRemoteService(ILockProviderApi lockProviderApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            // The client is stored without a null check, so a null client would only fail once
            // ObtainMobileKey's lambda runs.
            _lockProviderApi = lockProviderApi;
        }

        /// <summary>
        /// Obtain mobile key.
        /// </summary>
        public async Task<ResponseData<MobileKeyInfo>> ObtainMobileKey(DeviceInfo deviceInfo)
        {
            // The DTO conversion and API call sit inside a lambda, so they run only when the
            // inherited ExecuteAsync invokes it, with the execution policy and exception handler
            // given to the base constructor. The returned MobileKeyInfoDto is mapped to
            // MobileKeyInfo by MapperFunctions.ToMobileKeyInfo, and ResponseStatus.Canceled is
            // passed as the third argument.
            return await ExecuteAsync<MobileKeyInfoDto, MobileKeyInfo>(() => _lockProviderApi.ObtainMobileKey(deviceInfo.ToDeviceInfoDto()), MapperFunctions.ToMobileKeyInfo, ResponseStatus.Canceled);
        }
    }
}
