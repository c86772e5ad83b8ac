namespace GalroNex.Pantheon.Core.Navigation
{
    public static class NavigationParametersExtensions
    {
        /// <summary>
        /// Adds the value only when the key is not there yet; tells whether it was added.
        /// </summary>
        public static bool TryAdd(this INavigationParameters parameters, string key, object value)
        {
            if (parameters.ContainsKey(key))
            {
                return false;
            }

            parameters.Add(key, value);
            return true;
        }

        /// <summary>
        /// The value under the key, or defaultValue when the key is not there.
        /// </summary>
        public static T GetValue<T>(this INavigationParameters parameters, string key, T defaultValue)
            => parameters.TryGetValue<T>(key, out var value) ? value : defaultValue;
    }
}
