#pragma warning disable
using GalroNex.Pantheon.Api.PantheonApi.Dto.Preferences;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using Refit;
using System.Threading.Tasks;
using Refit.Implementation;
using System.Net.Http;
namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// IPreferencesManualTokenAuthApi
    /// </summary>
    /// <remarks>
    /// Api for retrieving and managing user preferences
    /// </remarks>
    [Headers(new[]
    {
        "Accept: application/json"
    })]
    [GeneratedCode("Refitter", "3.3.0.0")]
    public partial interface IPreferencesManualTokenAuthApi
    {
        /// <summary>
        /// Updates the preferences in Myperks based on the passed in token
        /// This endpoint IGNORES THE BEARER TOKEN, and instead uses the passed in token to process
        /// the preference update request
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Post("/preferences/manualtoken/update")]
        Task<System.Net.Http.HttpResponseMessage> UpdatePreferenceSettings(string token, PreferenceSettingDto[] settingDtos);
    }
}
#pragma warning restore
