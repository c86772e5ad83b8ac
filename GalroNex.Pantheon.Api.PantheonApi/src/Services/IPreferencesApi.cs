#pragma warning disable
using GalroNex.Pantheon.Api.PantheonApi.Dto.Preferences;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System;

using Refit;
using System.Threading;
using System.Threading.Tasks;
using Refit.Implementation;
using System.Net.Http;
namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// IPreferencesApi
    /// </summary>
    /// <remarks>
    /// Api for retrieving and managing user preferences
    /// </remarks>
    [Headers(new[]
    {
        "Accept: application/json"
    })]
    [GeneratedCode("Refitter", "3.3.0.0")]
    public partial interface IPreferencesApi
    {
        /// <summary>
        /// Get My preferences
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/preferences/detail")]
        Task<System.Net.Http.HttpResponseMessage> GetMyPreferences();

        /// <summary>
        /// Updates My preference settings
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Post("/preferences/update/me")]
        Task<System.Net.Http.HttpResponseMessage> UpdatePreferenceSettings(PreferenceSettingDto[] settingDtos);

        /// <summary>
        /// OBSOLETE: Get the preferences of an account. No Longer used
        /// You should use `GetPreferences` without passing an account Id instead. The account Id
        /// is made available to the endpoint by Okta through the bearer token.
        /// 
        /// Get all preferences. Can be filtered by passing a preference type in as a query parameter.
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/preferences/{accountId}")]
        [Obsolete]
        Task<System.Net.Http.HttpResponseMessage> GetAccountPreferences(PreferenceSettingTypeDto preferenceSettingType, CancellationToken cancellationToken = default);

        /// <summary>
        /// OBSOLETE: Updates the preferences of an account. No longer used
        /// You should use `UpdatedAccountPreferences` without passing an account Id instead.
        /// The account Id is made available to the endpoint by Okta through the bearer token.
        /// 
        /// Updates all preferences for an account based on the information included in the request body.
        /// The request body is a list of all preferences.
        /// Any preferences that a account wants to receive should be included with the PreferenceValue property set to true.
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Post("/preferences/{accountId}/update")]
        [Obsolete]
        Task<System.Net.Http.HttpResponseMessage> UpdateAccountPreferences(PreferenceSettingDto[] preferenceSettings);
    }
}
#pragma warning restore
