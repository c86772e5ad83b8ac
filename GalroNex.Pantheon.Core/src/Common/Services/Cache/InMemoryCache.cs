/*
 * Keeps cache entries in a MemoryCache owned by this instance, so nothing outlives the process and
 * Init has no work to do.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using Microsoft.Extensions.Caching.Memory;
using System;

namespace GalroNex.Pantheon.Core.Common.Services.Cache
{
    public sealed class InMemoryCache : IInMemoryCache
    {
        private IMemoryCache cache;

        public InMemoryCache()
        {
            cache = CreateMemoryCache();
        }

        public void Clear()
        {
            ((IDisposable)cache).Dispose();
            // Clear disposes the old cache first and then swaps in a new empty one, which drops
            // every entry at once.
            cache = CreateMemoryCache();
        }

        public TValue Get<TValue>(string key)
        {
            // Returns default for a key that is missing or has expired.
            return cache.Get<TValue>(key);
        }

        public void Init()
        {
        }

        public void Remove(string key)
        {
            cache.Remove(key);
        }

        public void Set<TValue>(string key, TValue value)
        {
            // No expiry is set: the entry stays until it is removed, cleared or evicted by the
            // cache.
            cache.Set(key, value);
        }

        public void Set<TValue>(string key, TValue value, DateTimeOffset absoluteExpiration)
        {
            cache.Set(key, value, absoluteExpiration);
        }

        public void Set<TValue>(string key, TValue value, TimeSpan absoluteExpirationRelativeToNow)
        {
            cache.Set(key, value, absoluteExpirationRelativeToNow);
        }

        private MemoryCache CreateMemoryCache()
        {
            return new MemoryCache(new MemoryCacheOptions());
        }
    }
}
