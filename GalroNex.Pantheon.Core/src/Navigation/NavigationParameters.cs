using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// The key-value bag passed between view models when navigating. Values are converted to the
    /// requested type on read (a stored "5" reads as int 5, a name or number as an enum).
    /// </summary>
    public class NavigationParameters : INavigationParameters
    {
        /// <summary>
        /// Key of a bool parameter: show the loader while the target page first loads.
        /// </summary>
        public const string IsInitiallyLoading = nameof(IsInitiallyLoading);

        private readonly Dictionary<string, object> _entries = new Dictionary<string, object>();

        public object this[string key]
        {
            get => _entries.TryGetValue(key, out var value) ? value : null;
            set => Update(key, value);
        }

        public int Count => _entries.Count;

        public IEnumerable<string> Keys => _entries.Keys;

        public Type SourceType { get; set; }

        public NavigationMode NavigationMode { get; set; }

        /// <summary>
        /// A second value under a key is kept out and reads return the first, as Prism's parameters do.
        /// </summary>
        public void Add(string key, object value) => _entries.TryAdd(key, value);

        public void Update(string key, object value) => _entries[key] = value;

        public bool ContainsKey(string key) => _entries.ContainsKey(key);

        public T GetValue<T>(string key) => TryGetValue<T>(key, out var value) ? value : default;

        public bool TryGetValue<T>(string key, out T value)
        {
            value = default;

            if (key is null || !_entries.TryGetValue(key, out var stored))
            {
                return false;
            }

            return TryConvert(stored, out value);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static bool TryConvert<T>(object stored, out T value)
        {
            value = default;

            if (stored is T typed)
            {
                value = typed;
                return true;
            }

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);

            if (stored is null)
            {
                // A stored null reads as null for reference and nullable types only.
                return !typeof(T).IsValueType || type != typeof(T);
            }

            try
            {
                object converted = type.IsEnum
                    ? stored is string name ? Enum.Parse(type, name, true) : Enum.ToObject(type, stored)
                    : Convert.ChangeType(stored, type, CultureInfo.InvariantCulture);
                value = (T)converted;
                return true;
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }
    }
}
