using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for mail forwarding settings of the current contact. Which contact is used comes
    /// from the jwt token claim, not from any parameter. GetMfaConfigurations returns only the
    /// countries where the contact has a configuration, and GetMfaConfigurationsForCentre narrows
    /// that down to a single centre number. The update takes no CancellationToken and returns the
    /// configuration as the server stored it.
    /// </summary>
    public interface IMailForwardingSettingsRemoteService
    {
        /// <summary>
        /// Service to check if the user has atleast one mail forwarding configuration in any of the centres.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>If atleast one centre has mail forwarding configuration.</returns>
        Task<ResponseData<bool>> HasAnyMailForwardingConfiguration(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get <see cref="ConfigurableServiceCountry"/> of the current contact.
        /// Contact country function is fetched from jwt token claim.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>configurable service countries, actual countries the contact has any configuration with.</returns>
        Task<ResponseData<IEnumerable<ConfigurableServiceCountry>>> GetMfaConfigurations(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get <see cref="MfaConfiguration"/> of a single country mail forward configurations
        /// of the current contact for a single centre.
        /// </summary>
        /// <param name="centreNumber">Number of the centre to get configurations for.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>mail forward configurations for a centre.</returns>
        Task<ResponseData<IEnumerable<MfaConfiguration>>> GetMfaConfigurationsForCentre(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Update <see cref="MfaConfiguration"/> of the current contact for a single centre.
        /// </summary>
        /// <param name="mfaConfiguration">Updated mail foward configuration.</param>
        /// <returns>updated mail forward configuration.</returns>
        Task<ResponseData<MfaConfiguration>> UpdateMfaConfiguration(MfaConfiguration mfaConfiguration);
    }
}
