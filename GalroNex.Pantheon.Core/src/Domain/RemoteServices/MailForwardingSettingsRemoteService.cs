/*
 * Exposes mail-forwarding configuration reads and one update as ResponseData results. Each method
 * wraps its API call in a lambda and hands it to the inherited ExecuteAsync, together with a
 * mapper that turns the returned DTO into a domain model. The execution policy and exception
 * handler are passed to the base class, and this class itself keeps only the injected API client.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class MailForwardingSettingsRemoteService : DataManagerBase, IMailForwardingSettingsRemoteService
    {
        private readonly IMailForwardingSettingsApi _mailForwadingSettingsApi;

        public MailForwardingSettingsRemoteService(IMailForwardingSettingsApi mailForwadingSettingsApi,
                                                   IExecutionPolicy executionPolicy,
                                                   IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _mailForwadingSettingsApi = mailForwadingSettingsApi;
        }

        #region interface methods

        /// <summary>
        /// The API already returns a bool, so both type arguments are bool and no mapper is passed.
        /// </summary>
        public async Task<ResponseData<bool>> HasAnyMailForwardingConfiguration(CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync<bool, bool>(() => _mailForwadingSettingsApi.HasAnyMailForwardingConfiguration(cancellationToken));
        }

        public async Task<ResponseData<IEnumerable<ConfigurableServiceCountry>>> GetMfaConfigurations(CancellationToken cancellationToken = default)
        {
            // MapperFunctions.ToConfigurableServiceCountryList converts the list of
            // ConfigurableServiceCountryDto items into ConfigurableServiceCountry models.
            return await ExecuteAsync<IEnumerable<ConfigurableServiceCountryDto>, IEnumerable<ConfigurableServiceCountry>>(() => _mailForwadingSettingsApi.GetMfaConfigurations(cancellationToken), MapperFunctions.ToConfigurableServiceCountryList);
        }

        public async Task<ResponseData<IEnumerable<MfaConfiguration>>> GetMfaConfigurationsForCentre(int centreNumber, CancellationToken cancellationToken = default)
        {
            // The lambda captures centreNumber and the token and forwards both unchanged to the
            // API.
            return await ExecuteAsync<IEnumerable<MfaConfigurationDto>, IEnumerable<MfaConfiguration>>(() => _mailForwadingSettingsApi.GetMfaConfigurationsForCentre(centreNumber, cancellationToken), MapperFunctions.ToMfaConfigurationsList);
        }
        /// <summary>
        /// Mapping runs both ways here. ServiceSettingsMapper turns the model into a DTO inside the
        /// lambda, so the conversion happens only when ExecuteAsync invokes it. The DTO the API
        /// returns then goes back through MapperFunctions.ToMfaConfiguration. Unlike the read
        /// methods, this one takes and forwards no cancellation token.
        /// </summary>
        public async Task<ResponseData<MfaConfiguration>> UpdateMfaConfiguration(MfaConfiguration mfaConfiguration)
        {
            return await ExecuteAsync<MfaConfigurationDto, MfaConfiguration>(() => _mailForwadingSettingsApi.UpdateMfaConfiguration(ServiceSettingsMapper.ToMfaConfigurationDto(mfaConfiguration)), MapperFunctions.ToMfaConfiguration);
        
        }

        #endregion
    }
}
