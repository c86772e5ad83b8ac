/*
 * Key-value preferences with typed Get overloads that take a default value, matching Set
 * overloads, separate async secure storage, and clearing of everything, of secure storage or of
 * user-specific entries only.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System;
    using System.Threading.Tasks;

    public interface IPreferences
    {
        void Clear();
        /// <summary>
        /// Clears only secure storage; Clear and ClearUserSpecificPreferences have separate scopes.
        /// </summary>
        void ClearSecureStorage();
        void ClearUserSpecificPreferences();
        bool ContainsKey(string key);
        /// <summary>
        /// The overload is picked by the default value's type, so passing 0 selects int while 0L
        /// selects long.
        /// </summary>
        bool Get(string key, bool defaultValue);
        DateTime Get(string key, DateTime defaultValue);
        double Get(string key, double defaultValue);
        float Get(string key, float defaultValue);
        int Get(string key, int defaultValue);
        long Get(string key, long defaultValue);
        string Get(string key, string defaultValue);
        /// <summary>
        /// Secure reads and writes are async and string-only; RemoveFromSecureStorage returns a
        /// bool.
        /// </summary>
        Task<string> GetSecureAsync(string key);
        bool RemoveFromSecureStorage(string key);
        void Remove(string key);
        void Set(string key, bool value);
        void Set(string key, DateTime value);
        void Set(string key, double value);
        void Set(string key, float value);
        void Set(string key, int value);
        void Set(string key, long value);
        void Set(string key, string value);
        Task SetSecureAsync(string key, string value);
    }
}
