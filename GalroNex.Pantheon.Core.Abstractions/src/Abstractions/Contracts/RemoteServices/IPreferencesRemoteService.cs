/*
 * Declares reading and updating preference settings, both the caller's own settings and
 * account-level ones.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Preferences;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IPreferencesRemoteService
{
    Task<ResponseData<IEnumerable<PreferenceSetting>>> GetMyPreferences(CancellationToken cancellationToken = default);
    Task<ResponseData> UpdatePreferenceSettings(IEnumerable<PreferenceSetting> settingsList);
    /// <summary>
    /// This overload also takes an explicit token string alongside the settings list.
    /// </summary>
    Task<ResponseData> UpdatePreferenceSettings(IEnumerable<PreferenceSetting> settingsList, string token);
    /// <summary>
    /// Selects a single setting by PreferenceSettingType instead of returning the whole list.
    /// </summary>
    Task<ResponseData<PreferenceSetting>> GetAccountPreferences(PreferenceSettingType preferenceSettingType, CancellationToken cancellationToken = default);
    Task<ResponseData> UpdateAccountPreferences(IEnumerable<PreferenceSetting> settingsList);
}
