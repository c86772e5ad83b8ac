/*
 * Holds the UI configuration the app validates input against, starting from built-in defaults and
 * replacing it with the shared configuration from the API once a fetch succeeds. It also fetches
 * deep link routes and maps them into the domain model. Both API calls go through the
 * DataManagerBase execution helpers, which are given the API call and a response status. The
 * UiConfiguration property is the one piece of shared state, and it is readable before any fetch
 * has run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Profile;
using PantheonModels = GalroNex.Pantheon.Models.Models;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class UiConfigurationRemoteService : DataManagerBase, IUiConfigurationRemoteService
    {
        private readonly IUiConfigurationApi _uiConfigurationApi;

        public UiConfigurationRemoteService(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, IUiConfigurationApi uiConfigurationApi) : base(executionPolicy, exceptionHandler)
        {
            _uiConfigurationApi = uiConfigurationApi;
            // Seeding here means UiConfiguration is never null, even before
            // UpdateSharedConfiguration runs, and it stays on these defaults if every fetch fails.
            UiConfiguration = GetDefaultUiConfiguration();
        }

        public PantheonModels.UiConfiguration.UiConfiguration UiConfiguration { get; private set; }

        public async Task UpdateSharedConfiguration()
        {
            // The API method is passed as a method group, so the base helper makes the call;
            // unlike GetDeepLinkRoutes, no cancellation token reaches it.
            ResponseData<Api.PantheonApi.Dto.UiConfiguration.UiConfigurationDto> uiConfigurationServiceResult = await ExecuteGetAsync<Api.PantheonApi.Dto.UiConfiguration.UiConfigurationDto>(_uiConfigurationApi.GetSharedConfiguration, ResponseStatus.ConfigurationReceivedFromApi);

            // Only a non-null, successful result with non-null Data replaces the property, and the
            // whole object is swapped rather than merged. In any other case the previous value
            // stays, either the defaults or the last fetched configuration.
            if (uiConfigurationServiceResult is not null && uiConfigurationServiceResult.IsSuccessful && uiConfigurationServiceResult.Data is not null)
            {
                UiConfiguration = uiConfigurationServiceResult.Data.ToUiConfiguration();
            }
        }

        public async Task<ResponseData<PantheonModels.DeepLink.DeepLink>> GetDeepLinkRoutes(CancellationToken cancellationToken = default)
        {
            // The lambda captures the caller's token for the API call, and ToDeepLink maps the
            // DTO. The mapped result goes back to the caller and is not stored on this service.
            return await ExecuteAsync<Api.PantheonApi.Dto.DeepLink.DeepLinkDto, PantheonModels.DeepLink.DeepLink>(() => _uiConfigurationApi.GetDeepLinkRoutes(cancellationToken), MapperFunctions.ToDeepLink, ResponseStatus.ConfigurationReceivedFromApi);
        }

        private PantheonModels.UiConfiguration.UiConfiguration GetDefaultUiConfiguration()
        {
            return new PantheonModels.UiConfiguration.UiConfiguration
            {
                EmailRegex = SharedValidationRegexes.EmailAddressRegex,
                PhoneRegex = SharedValidationRegexes.InternationalPhoneNumberOptionalCountryCodeRegex,
                AccessCardNumberRegex = SharedValidationRegexes.AccessCardNumberRegex,
                PasswordPolicy = new PantheonModels.UiConfiguration.PasswordPolicy { MinimumLength = 8, MaximumLength = 50, Regex = SharedValidationRegexes.PasswordPolicyRegex },
                MacAddressRegex = SharedValidationRegexes.MacAddressRegex,
                MacAddressNotRandomizedRegex = SharedValidationRegexes.MacAddressNotRandomizedRegex
            };
        }
    }
}
