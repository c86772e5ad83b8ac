// Stand-in for MonkeyCache's IBarrel (not served by any registry here): only the members this app calls.
using System;

namespace MonkeyCache
{
    /// <summary>
    /// A key/value cache whose entries expire.
    /// </summary>
    public interface IBarrel
    {
        void Add<T>(string key, T data, TimeSpan expireIn);

        T Get<T>(string key);

        bool IsExpired(string key);

        void Empty(params string[] key);

        void EmptyExpired();

        void EmptyAll();
    }
}
