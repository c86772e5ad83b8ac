using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Preferences;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Access Token required APIs around preferences
    /// </summary>
    public interface IPreferencesApi
    {
        /// <summary>
        /// Get the logged in contact's profile preferences.
        /// </summary>
        [Get("/preferences/profile-preferences")]
        Task<HttpResponseMessage> GetPreferences(CancellationToken cancellationToken = default);

        /// <summary>
        /// Post updated preference setting for the logged in contact's profile.
        /// </summary>
        [Post("/preferences/update-preferences")]
        Task<HttpResponseMessage> UpdatePreferenceSettings(
            [Body] PreferenceSettingDto[] settingDtos)
            ;

        /// <summary>
        /// Get the logged in contact's account preferences.
        /// </summary>
        [Get("/preferences/account-preference")]
        Task<HttpResponseMessage> GetAccountPreferences([Query] PreferenceSettingTypeDto preferenceSettingType, CancellationToken cancellationToken = default);

        /// <summary>
        /// Update logged in contact's account preferences.
        /// </summary>
        [Post("/preferences/update-account-preferences")]
        Task<HttpResponseMessage> UpdateAccountPreferences([Body] PreferenceSettingDto[] preferenceSettings);
    }
}
