/*
 * Forwards typed preference reads and writes to the Xamarin.Essentials preferences store and
 * forwards string secrets to its secure storage, keeping the two stores separate. Clear affects
 * only the plain preferences, while ClearSecureStorage removes every secure entry.
 * ClearUserSpecificPreferences removes just the push notification device id and the refresh and
 * access tokens. Each Get returns the caller's default when the key is absent, as
 * Xamarin.Essentials does.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public sealed class Preferences : Common.Abstractions.IPreferences
    {
        private readonly Xamarin.Essentials.Interfaces.IPreferences _preferences;
        private readonly ISecureStorage _secureStorage;

        public Preferences(Xamarin.Essentials.Interfaces.IPreferences preferences, ISecureStorage secureStorage)
        {
            _preferences = preferences;
            _secureStorage = secureStorage;
        }

        /// <summary>
        /// Leaves secure storage untouched; ClearSecureStorage handles that store.
        /// </summary>
        public void Clear() => _preferences.Clear();

        public bool ContainsKey(string key) => _preferences.ContainsKey(key);

       public string Get(string key, string defaultValue) => _preferences.Get(key, defaultValue);

        public bool Get(string key, bool defaultValue) => _preferences.Get(key, defaultValue);

        public int Get(string key, int defaultValue) => _preferences.Get(key, defaultValue);

        public double Get(string key, double defaultValue) => _preferences.Get(key, defaultValue);

        public float Get(string key, float defaultValue) => _preferences.Get(key, defaultValue);

        public long Get(string key, long defaultValue) => _preferences.Get(key, defaultValue);

        public DateTime Get(string key, DateTime defaultValue) => _preferences.Get(key, defaultValue);

        public void Remove(string key) => _preferences.Remove(key);

        public void Set(string key, string value) => _preferences.Set(key, value);

        public void Set(string key, bool value) => _preferences.Set(key, value);

        public void Set(string key, int value) => _preferences.Set(key, value);

        public void Set(string key, double value) => _preferences.Set(key, value);

        public void Set(string key, float value) => _preferences.Set(key, value);

        public void Set(string key, long value) => _preferences.Set(key, value);

        public void Set(string key, DateTime value) => _preferences.Set(key, value);

        /// <summary>
        /// Awaits the secure write, so callers see either completion or the storage exception.
        /// </summary>
        public async Task SetSecureAsync(string key, string value)
        {
            await _secureStorage.SetAsync(key, value);
        }

        /// <summary>
        /// Secure storage gives null for a missing key, and that null is returned unchanged.
        /// </summary>
        public async Task<string> GetSecureAsync(string key)
        {
            return await _secureStorage.GetAsync(key);
        }

        /// <summary>
        /// Returns the secure storage result for the key; ClearUserSpecificPreferences discards it.
        /// </summary>
        public bool RemoveFromSecureStorage(string key)
        {
            return _secureStorage.Remove(key);
        }


        public void ClearSecureStorage()
        {
            _secureStorage.RemoveAll();
        }

        /// <summary>
        /// Removes only these three secure keys; plain preferences and any other secure entries
        /// remain.
        /// </summary>
        public void ClearUserSpecificPreferences()
        {
            RemoveFromSecureStorage(Constants.PushNotificationDeviceId);
            RemoveFromSecureStorage(Constants.RefreshToken);
            RemoveFromSecureStorage(Constants.AccessToken);
        }
    }
}
