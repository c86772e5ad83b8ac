/*
 * Adapter that exposes Xamarin.Essentials secure storage through ISecureDataStorage. Each method
 * forwards directly to the matching ISecureStorage call and adds no logic of its own.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class SecureDataStorage : ISecureDataStorage
    {
        private readonly ISecureStorage _secureStorage;

        public SecureDataStorage(ISecureStorage secureStorage)
        {
            _secureStorage = secureStorage;
        }

        public Task<string> Get(string key)
        {
            return _secureStorage.GetAsync(key);
        }

        /// <summary>
        /// Returns the storage's own result unchanged.
        /// </summary>
        public bool Remove(string key)
        {
            return _secureStorage.Remove(key);
        }

        public void RemoveAll()
        {
            _secureStorage.RemoveAll();
        }
 
        public Task Set(string key, string value)
        {
            return _secureStorage.SetAsync(key, value);
        }
    }
}
