/*
 * Exposes user and account preference reads and writes as ResponseData results by routing each
 * call through the inherited ExecuteAsync, which receives the execution policy and exception
 * handler passed to the constructor. Reads hand the API result to a MapperFunctions converter that
 * turns DTOs into PreferenceSetting models. Writes convert the incoming models to a DTO array
 * inside the call lambda before sending. The only state is the two injected API clients, so the
 * calls need no particular order.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Preferences;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Preferences;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <inheritdoc cref="IPreferencesRemoteService"/>
    public sealed class PreferencesRemoteService : DataManagerBase, IPreferencesRemoteService
    {
        /// <summary>
        /// Client used by every call except the token overload of UpdatePreferenceSettings.
        /// </summary>
        private readonly IPreferencesApi _preferencesApi;
        /// <summary>
        /// Client whose update call takes the token as an explicit argument.
        /// </summary>
        private readonly IPreferencesManualTokenAuthApi _preferencesManualTokenAuthApi;

        /// <inheritdoc cref="PreferencesRemoteService"/>
        public PreferencesRemoteService(
            IPreferencesApi preferencesApi,
            IPreferencesManualTokenAuthApi preferencesManualTokenAuthApi,
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _preferencesApi = preferencesApi;
            _preferencesManualTokenAuthApi = preferencesManualTokenAuthApi;
        }

        /// <inheritdoc cref="IPreferencesRemoteService"/>
        public async Task<ResponseData<IEnumerable<PreferenceSetting>>> GetMyPreferences(
            CancellationToken cancellationToken = default)
        {
            // This is the only method here that passes no ResponseStatus to ExecuteAsync. The
            // returned DTOs go through ToPreferenceSettingList.
            return await ExecuteAsync(
                () => _preferencesApi.GetPreferences(cancellationToken),
                MapperFunctions.ToPreferenceSettingList);
        }

        /// <inheritdoc cref="IPreferencesRemoteService"/>
        public async Task<ResponseData> UpdatePreferenceSettings(
            IEnumerable<PreferenceSetting> settingsList)
        {
            // The DTO conversion sits inside the lambda, so it runs when ExecuteAsync invokes the
            // delegate rather than before. ResponseStatus.NotFound is passed on, and how it is
            // handled is up to ExecuteAsync.
            return await ExecuteAsync(
                () => _preferencesApi.UpdatePreferenceSettings(settingsList.ToPreferenceSettingDtoArray()),
                ResponseStatus.NotFound);
        }

        /// <inheritdoc cref="IPreferencesRemoteService"/>
        public async Task<ResponseData> UpdatePreferenceSettings(
            IEnumerable<PreferenceSetting> settingsList, string token)
        {
            // Uses the same conversion and status as the overload above, but sends the
            // caller-supplied token to the manual token client. This update method and the others
            // take no cancellation token.
            return await ExecuteAsync(
                () => _preferencesManualTokenAuthApi.UpdatePreferenceSettings(token, settingsList.ToPreferenceSettingDtoArray()),
                ResponseStatus.NotFound);
        }

        /// <inheritdoc cref="IPreferencesRemoteService"/>
        public async Task<ResponseData<PreferenceSetting>> GetAccountPreferences(
            PreferenceSettingType preferenceSettingType,
            CancellationToken cancellationToken = default)
        {
            // The setting type is converted to its DTO form before the request, and the single DTO
            // that comes back is mapped with ToPreferenceSetting.
            return await ExecuteAsync<PreferenceSettingDto, PreferenceSetting>(
                () => _preferencesApi.GetAccountPreferences(preferenceSettingType.ToPreferenceSettingTypeDto(), cancellationToken),
                MapperFunctions.ToPreferenceSetting,
                ResponseStatus.NotFound);
        }

        /// <inheritdoc cref="IPreferencesRemoteService"/>
        public async Task<ResponseData> UpdateAccountPreferences(
            IEnumerable<PreferenceSetting> settingsList)
        {
            // Mirrors the first UpdatePreferenceSettings overload but calls the account
            // preferences endpoint instead.
            return await ExecuteAsync(
                () => _preferencesApi.UpdateAccountPreferences(settingsList.ToPreferenceSettingDtoArray()),
                ResponseStatus.NotFound);
        }
    }
}
