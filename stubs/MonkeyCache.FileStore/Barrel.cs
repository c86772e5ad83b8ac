// Stand-in for MonkeyCache.FileStore's Barrel (not served by any registry here): only the members this app calls.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace MonkeyCache.FileStore
{
    /// <summary>
    /// A file cache: one JSON file per key under the local app-data folder named by ApplicationId
    /// ({LocalApplicationData}/{ApplicationId}/MonkeyCacheFS). Each file holds the key, the UTC
    /// time it expires and the value as JSON. Like MonkeyCache, Get still returns an expired entry
    /// until it is emptied; IsExpired tells, and a missing key counts as expired.
    /// </summary>
    public class Barrel : IBarrel
    {
        private static readonly object InstanceGate = new object();
        private static Barrel _instance;

        private readonly object _gate = new object();
        private readonly string _directory;
        private readonly JsonSerializerSettings _jsonSettings = new JsonSerializerSettings
        {
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        private Barrel()
        {
            // As in MonkeyCache, the folder is fixed when the barrel is first used.
            if (string.IsNullOrWhiteSpace(ApplicationId))
            {
                throw new ArgumentException("You must set a ApplicationId for MonkeyCache by using Barrel.ApplicationId.");
            }

            var basePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            _directory = Path.Combine(basePath, ApplicationId, "MonkeyCacheFS");
            Directory.CreateDirectory(_directory);
        }

        public static string ApplicationId { get; set; } = string.Empty;

        public static IBarrel Current
        {
            get
            {
                lock (InstanceGate)
                {
                    return _instance ??= new Barrel();
                }
            }
        }

        public void Add<T>(string key, T data, TimeSpan expireIn)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data), "Data can not be null.");
            }

            var entry = new Entry
            {
                Key = key,
                ExpiresUtc = ExpirationOf(expireIn),
                Data = JsonConvert.SerializeObject(data, _jsonSettings)
            };
            var path = PathOf(key);

            lock (_gate)
            {
                File.WriteAllText(path, JsonConvert.SerializeObject(entry));
            }
        }

        public T Get<T>(string key)
        {
            var entry = Read(PathOf(key));

            return entry == null ? default : JsonConvert.DeserializeObject<T>(entry.Data, _jsonSettings);
        }

        public bool IsExpired(string key)
        {
            var entry = Read(PathOf(key));

            return entry == null || entry.ExpiresUtc < DateTime.UtcNow;
        }

        public void Empty(params string[] key)
        {
            lock (_gate)
            {
                foreach (var k in key)
                {
                    File.Delete(PathOf(k));
                }
            }
        }

        public void EmptyExpired()
        {
            lock (_gate)
            {
                foreach (var path in Directory.GetFiles(_directory, "*.json"))
                {
                    var entry = Read(path);

                    if (entry == null || entry.ExpiresUtc < DateTime.UtcNow)
                    {
                        File.Delete(path);
                    }
                }
            }
        }

        public void EmptyAll()
        {
            lock (_gate)
            {
                foreach (var path in Directory.GetFiles(_directory, "*.json"))
                {
                    File.Delete(path);
                }
            }
        }

        private Entry Read(string path)
        {
            lock (_gate)
            {
                return File.Exists(path) ? JsonConvert.DeserializeObject<Entry>(File.ReadAllText(path)) : null;
            }
        }

        /// <summary>
        /// Keys become file names through their SHA-256, so any key text is safe on disk.
        /// </summary>
        private string PathOf(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Key can not be null or empty.", nameof(key));
            }

            var hash = SHA256.HashData(Encoding.UTF8.GetBytes(key));

            return Path.Combine(_directory, Convert.ToHexString(hash) + ".json");
        }

        /// <summary>
        /// A span too large (or too negative) to add to now expires at the far end, as in MonkeyCache.
        /// </summary>
        private static DateTime ExpirationOf(TimeSpan expireIn)
        {
            try
            {
                return DateTime.UtcNow.Add(expireIn);
            }
            catch (ArgumentOutOfRangeException)
            {
                return expireIn < TimeSpan.Zero ? DateTime.MinValue : DateTime.MaxValue;
            }
        }

        private sealed class Entry
        {
            public string Key { get; set; }

            public DateTime ExpiresUtc { get; set; }

            public string Data { get; set; }
        }
    }
}
