/*
 * Remote service contract for an account's network configuration. It reads, creates and updates
 * the configuration, and asks whether priority internet is enabled and whether a username is
 * available.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IAccountNetworkConfigurationsRemoteService
    {
        Task<ResponseData<NetworkConfiguration>> GetAccountNetworkConfiguration(CancellationToken cancellationToken = default);

        Task<ResponseData<IsPriorityInternetEnabledResponse>> GetIfUserHasPriorityInternetEnabled(CancellationToken cancellationToken = default);

        Task<ResponseData<IsUsernameAvailableResponse>> GetUsernameAvailability(string username, CancellationToken cancellationToken = default);

        /// <summary>
        /// The token default is written as new CancellationToken(), which equals default, so
        /// callers can omit it here just as on the other methods.
        /// </summary>
        Task<ResponseData<NetworkConfiguration>> CreateAccountNetworkConfiguration(CreateNetworkConfigurationRequest request, CancellationToken cancellationToken = new CancellationToken());

        Task<ResponseData<NetworkConfiguration>> UpdateAccountNetworkConfiguration(UpdateNetworkConfigurationRequest request, CancellationToken cancellationToken = default);

    }
}
