using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// Key-value bag handed to every navigation hook; it can be enumerated like a dictionary.
    /// </summary>
    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        object this[string key] { get; }

        int Count { get; }

        IEnumerable<string> Keys { get; }

        /// <summary>
        /// Use Update instead when the key may already be present.
        /// </summary>
        void Add(string key, object value);

        /// <summary>
        ///     Update an existing key with a new Value.
        ///     If the key does not exist, it will create it.
        /// </summary>
        void Update(string key, object value);

        bool ContainsKey(string key);

        /// <summary>
        /// Converts the stored value to T; prefer TryGetValue when the key may be absent.
        /// </summary>
        T GetValue<T>(string key);

        bool TryGetValue<T>(string key, out T value);

        /// <summary>
        ///     Type of the sender of the navigation event
        ///     This type can be helpful when the same viewmodel is shared
        ///     between two pages.
        /// </summary>
        /// <remarks>This property can be null if the source is unknown</remarks>
        System.Type SourceType { get; set; }

        /// <summary>
        /// Tells the receiving view model how it was reached, so one hook can handle push, back and
        /// tab selection differently.
        /// </summary>
        NavigationMode NavigationMode { get; set; }
    }
}
