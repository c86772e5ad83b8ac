using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Mail Forwarding Settings API
    /// </summary>
    public interface IMailForwardingSettingsApi
    {
        /// <summary>
        /// Determines if a mail forwarding configuration exists
        /// </summary>
        /// <param name="cancellationToken">String CancellationToken to cancel the transaction</param>
        /// <returns>HttpResponseMessage</returns>
        [Get("/mfaConfigurations/any")]
        Task<HttpResponseMessage> HasAnyMailForwardingConfiguration(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets all mail forwarding configurations
        /// </summary>
        /// <param name="cancellationToken">String CancellationToken to cancel the transaction</param>
        /// <returns>HttpResponseMessage</returns>
        [Get("/mfaConfigurations")]
        Task<HttpResponseMessage> GetMfaConfigurations(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets configuration by centre number
        /// </summary>
        /// <param name="centreNumber">Centre number</param>
        /// <param name="cancellationToken">String CancellationToken to cancel the transaction</param>
        /// <returns>HttpResponseMessage</returns>
        [Get("/mfaConfigurations/{centreNumber}")]
        Task<HttpResponseMessage> GetMfaConfigurationsForCentre(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates or creates new mail forwarding configuration
        /// </summary>
        /// <param name="mfaConfiguration">Configuration to update</param>
        /// <returns>HttpResponseMessage</returns>
        [Put("/mfaConfigurations")]
        Task<HttpResponseMessage> UpdateMfaConfiguration([Body] MfaConfigurationDto mfaConfiguration);
    }
}
