/*
 * Refit interface for the caller's account network configuration: reading it, checking a priority
 * internet flag and username availability, and creating or updating it. Each method takes an
 * optional CancellationToken and returns the raw response.
 */
using System.Net.Http;
using GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice;
using Refit;
using System.Threading.Tasks;
using System.Threading;

namespace GalroNex.Pantheon.Api.PantheonApi.Services;

public interface IAccountNetworkConfigurationsApi
{
    [Get("/accounts/my/network-configuration")]
    Task<HttpResponseMessage> GetAccountNetworkConfiguration(CancellationToken cancellationToken = default);

    [Get("/accounts/my/network-configuration/pi-enabled")]
    Task<HttpResponseMessage> GetIfUserHasPriorityInternetEnabled(CancellationToken cancellationToken = default);

    /// <summary>
    /// The query DTO's public properties become separate query string parameters.
    /// </summary>
    [Get("/accounts/my/network-configuration/username/availability")]
    Task<HttpResponseMessage> GetUsernameAvailability([Query] GetUsernameAvailabilityQueryDto getUsernameAvailabilityQueryDto, CancellationToken cancellationToken = default);

    /// <summary>
    /// Create uses POST and update uses PUT on the same path, each with its own request DTO.
    /// </summary>
    [Post("/accounts/my/network-configuration")]
    Task<HttpResponseMessage> CreateAccountNetworkConfiguration([Body] CreateNetworkConfigurationRequestDto request, CancellationToken cancellationToken = default);

    [Put("/accounts/my/network-configuration")]
    Task<HttpResponseMessage> UpdateAccountNetworkConfiguration([Body] UpdateNetworkConfigurationRequestDto request, CancellationToken cancellationToken = default);
}
