using GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services;

/// <summary>
/// Provides methods for managing mail forwarding settings through the Pantheon API.
/// </summary>
public interface IMailForwardingSettingsApi
{
    /// <summary>
    /// Determines if any mail forwarding configuration exists.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token for the API request.</param>
    /// <returns>The HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.HasAnyMailForwardingConfiguration)]
    Task<HttpResponseMessage> HasAnyMailForwardingConfiguration(CancellationToken cancellationToken);

    /// <summary>
    /// Gets the MFA configurations.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token for the API request.</param>
    /// <returns>The HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.GetMfaConfigurations)]
    Task<HttpResponseMessage> GetMfaConfigurations(CancellationToken cancellationToken);

    /// <summary>
    /// Gets the MFA configurations for a specific centre.
    /// </summary>
    /// <param name="centreNumber">The centre number.</param>
    /// <param name="cancellationToken">The cancellation token for the API request.</param>
    /// <returns>The HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.GetMfaConfigurationsForCentre)]
    Task<HttpResponseMessage> GetMfaConfigurationsForCentre(int centreNumber, CancellationToken cancellationToken);

    /// <summary>
    /// Updates the MFA configuration.
    /// </summary>
    /// <param name="mfaConfiguration">The MFA configuration to update.</param>
    /// <returns>The HTTP response message.</returns>
    [Post(Constants.PantheonEndPoints.UpdateMfaConfiguration)]
    Task<HttpResponseMessage> UpdateMfaConfiguration([Body] MfaConfigurationDto mfaConfiguration);
}
