using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Preferences;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for User Preferences remote service
    /// </summary>
    public interface IPreferencesRemoteService
    {
        /// <summary>
        /// Get my preferences async operation
        /// </summary>
        /// <returns>Response data with collection of <see cref="PreferenceSetting"/></returns>
        Task<ResponseData<IEnumerable<PreferenceSetting>>> GetMyPreferences(CancellationToken cancellationToken = default);

        /// <summary>
        /// Update settings preferences async operation
        /// </summary>
        /// <param name="settingsList">List of <see cref="PreferenceSetting"/></param>
        /// <returns>Response data</returns>
        Task<ResponseData> UpdatePreferenceSettings(IEnumerable<PreferenceSetting> settingsList);

        /// <summary>
        /// Update settings preferences async operation
        /// </summary>
        /// <param name="settingsList">List of <see cref="PreferenceSetting"/></param>
        /// <param name="token">token of request</param>
        /// <returns>Response data</returns>
        Task<ResponseData> UpdatePreferenceSettings(IEnumerable<PreferenceSetting> settingsList,string token);

        /// <summary>
        /// Gets users preferences asynchronously
        /// </summary>
        /// <param name="preferenceSettingType">Preference Setting type</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns><see cref="PreferenceSetting"/></returns>
        Task<ResponseData<PreferenceSetting>> GetAccountPreferences(PreferenceSettingType preferenceSettingType, CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates Account preference settings async
        /// </summary>
        /// <param name="settingsList">settings list</param>
        /// <returns><see cref="ResponseData"/></returns>
        Task<ResponseData> UpdateAccountPreferences(IEnumerable<PreferenceSetting> settingsList);
    }
}
