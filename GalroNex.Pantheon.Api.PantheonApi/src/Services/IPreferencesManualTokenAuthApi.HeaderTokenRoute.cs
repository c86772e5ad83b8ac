using System.Net.Http;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Preferences;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Api to handle preferences for manual token
    /// </summary>
    public interface IPreferencesManualTokenAuthApi
    {
        /// <summary>
        /// Post updated preference setting for the logged in contact's profile.
        /// </summary>
        [Post("/preferences/update-preferences")]
        Task<HttpResponseMessage> UpdatePreferenceSettings(
            [Header("X-Authorization")] string token,
            [Body] PreferenceSettingDto[] settingDtos)
            ;
    }
}
