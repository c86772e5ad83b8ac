// Stand-in for Xamarin.Essentials FileSystem, Preferences and SecureStorage: only the members this app calls, kept in JSON files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>Environment variable a host can set to choose the app data directory.</summary>
        public const string DataDirectoryVariable = "XAMARIN_ESSENTIALS_DATA_DIR";

        static string appDataDirectory;

        /// <summary>Set by a host; otherwise $XAMARIN_ESSENTIALS_DATA_DIR, otherwise a folder under the local app-data folder.</summary>
        public static string AppDataDirectory
        {
            get => appDataDirectory
                ?? Environment.GetEnvironmentVariable(DataDirectoryVariable)
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppInfo.PackageName);
            set => appDataDirectory = value;
        }
    }

    /// <summary>String values by key, kept as one JSON object in a file under FileSystem.AppDataDirectory.</summary>
    sealed class JsonStore
    {
        readonly object gate = new object();
        readonly string fileName;

        public JsonStore(string fileName) => this.fileName = fileName;

        public string Get(string key)
        {
            lock (gate)
                return Load().TryGetValue(key, out var value) ? value : null;
        }

        public bool ContainsKey(string key)
        {
            lock (gate)
                return Load().ContainsKey(key);
        }

        public void Set(string key, string value)
        {
            lock (gate)
            {
                var values = Load();
                values[key] = value;
                Save(values);
            }
        }

        public bool Remove(string key)
        {
            lock (gate)
            {
                var values = Load();
                if (!values.Remove(key))
                    return false;
                Save(values);
                return true;
            }
        }

        public void Clear()
        {
            lock (gate)
                Save(new Dictionary<string, string>());
        }

        Dictionary<string, string> Load()
        {
            var path = Path.Combine(FileSystem.AppDataDirectory, fileName);
            return File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();
        }

        void Save(Dictionary<string, string> values)
        {
            var directory = FileSystem.AppDataDirectory;
            Directory.CreateDirectory(directory);
            File.WriteAllText(Path.Combine(directory, fileName), JsonSerializer.Serialize(values));
        }
    }

    public static class Preferences
    {
        static readonly JsonStore Store = new JsonStore("preferences.json");
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        public static bool ContainsKey(string key) => Store.ContainsKey(key);

        public static void Remove(string key) => Store.Remove(key);

        public static void Clear() => Store.Clear();

        public static string Get(string key, string defaultValue) => Store.Get(key) ?? defaultValue;

        public static bool Get(string key, bool defaultValue) => Read(key, defaultValue, bool.Parse);

        public static int Get(string key, int defaultValue) => Read(key, defaultValue, s => int.Parse(s, Invariant));

        public static double Get(string key, double defaultValue) => Read(key, defaultValue, s => double.Parse(s, Invariant));

        public static float Get(string key, float defaultValue) => Read(key, defaultValue, s => float.Parse(s, Invariant));

        public static long Get(string key, long defaultValue) => Read(key, defaultValue, s => long.Parse(s, Invariant));

        public static DateTime Get(string key, DateTime defaultValue) => Read(key, defaultValue, s => DateTime.FromBinary(long.Parse(s, Invariant)));

        /// <summary>A null value removes the key, as on the phone.</summary>
        public static void Set(string key, string value)
        {
            if (value == null)
                Store.Remove(key);
            else
                Store.Set(key, value);
        }

        public static void Set(string key, bool value) => Store.Set(key, value.ToString(Invariant));

        public static void Set(string key, int value) => Store.Set(key, value.ToString(Invariant));

        public static void Set(string key, double value) => Store.Set(key, value.ToString("R", Invariant));

        public static void Set(string key, float value) => Store.Set(key, value.ToString("R", Invariant));

        public static void Set(string key, long value) => Store.Set(key, value.ToString(Invariant));

        public static void Set(string key, DateTime value) => Store.Set(key, value.ToBinary().ToString(Invariant));

        static T Read<T>(string key, T defaultValue, Func<string, T> parse)
        {
            var text = Store.Get(key);
            return text == null ? defaultValue : parse(text);
        }
    }

    public static class SecureStorage
    {
        static readonly JsonStore Store = new JsonStore("securestorage.json");

        /// <summary>Null when nothing is stored under the key.</summary>
        public static Task<string> GetAsync(string key) => Task.FromResult(Store.Get(key));

        public static Task SetAsync(string key, string value)
        {
            Store.Set(key, value ?? throw new ArgumentNullException(nameof(value)));
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => Store.Remove(key);

        public static void RemoveAll() => Store.Clear();
    }
}
