/*
 * Stores cache entries on disk through MonkeyCache's shared Barrel.Current, giving every write an
 * expiry and treating expired entries as missing.
 */
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Common.Abstractions;
using MonkeyCache;
using MonkeyCache.FileStore;
using System;

namespace GalroNex.Pantheon.Core.Common.Services.Cache
{
    public sealed class FileStorageCache : IFileStorageCache
    {
        private readonly IBarrel barrel;

        public FileStorageCache(IConfiguration configuration)
        {
            // Barrel.Current is a process-wide instance, so Clear and Init also affect entries
            // written by any other code that uses it.
            barrel = Barrel.Current;
        }

        public void Clear()
        {
            barrel.EmptyAll();
        }

        public TValue Get<TValue>(string key)
        {
            // Expired entries stay on disk until Init or Remove runs, so this check hides them
            // from readers.
            if (barrel.IsExpired(key))
            {
                return default;
            }

            return barrel.Get<TValue>(key);
        }

        public void Init()
        {
            barrel.EmptyExpired();
        }

        public void Remove(string key)
        {
            barrel.Empty(key);
        }

        public void Set<TValue>(string key, TValue value)
        {
            // Entries written without an expiry are kept for ten years.
            Set(key, value, DateTimeOffset.Now.AddYears(10));
        }

        public void Set<TValue>(string key, TValue value, DateTimeOffset absoluteExpiration)
        {
            // The absolute time is turned into a span from now; a time already in the past gives a
            // negative span.
            barrel.Add(key, value, absoluteExpiration.UtcDateTime - DateTime.UtcNow);
        }

        public void Set<TValue>(string key, TValue value, TimeSpan absoluteExpirationRelativeToNow)
        {
            barrel.Add(key, value, absoluteExpirationRelativeToNow);
        }
    }
}
