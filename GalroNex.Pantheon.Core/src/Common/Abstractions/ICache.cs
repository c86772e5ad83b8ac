/*
 * Typed key-value cache: Set stores with no expiry, with an absolute DateTimeOffset or with a
 * TimeSpan counted from now, and Get reads back by key with a caller-chosen type.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System;

    public interface ICache
    {
        void Clear();
        TValue Get<TValue>(string key);
        void Init();
        void Remove(string key);
        void Set<TValue>(string key, TValue value);
        void Set<TValue>(string key, TValue value, DateTimeOffset absoluteExpiration);
        void Set<TValue>(string key, TValue value, TimeSpan absoluteExpirationRelativeToNow);
    }
}
