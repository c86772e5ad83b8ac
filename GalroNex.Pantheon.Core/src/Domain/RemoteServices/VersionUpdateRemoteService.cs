/*
 * Asks the mobile versioning API whether the running app version is still supported, making the
 * call through the base execution helper and reducing the response to a single bool.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Managers;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class VersionUpdateRemoteService : DataManagerBase, IMobileVersioningRemoteService
    {
        private readonly IMobileVersioningApi _mobileVersioningApi;

        public VersionUpdateRemoteService(IMobileVersioningApi mobileVersioningApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _mobileVersioningApi = mobileVersioningApi;
        }

        public async Task<bool> CheckIsVersionSupported()
        {
            ResponseData<bool> result = await ExecuteAsync<bool>(_mobileVersioningApi.IsSupported);

            // Only a successful result whose Data is true gives true. A null result, a failed call
            // or false data all give false, so any error reads as an unsupported version.
            return result is { IsSuccessful: true, Data: true };
        }
    }
}
