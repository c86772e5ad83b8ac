/*
 * Serves string settings by key, throwing InvalidConfigurationKeyException for an absent key
 * rather than returning null.
 */
using System.Collections.Generic;

using GalroNex.Pantheon.Configuration.Core;

namespace GalroNex.Pantheon.Configuration {
    public class Configuration : IConfiguration {
        private readonly Dictionary<string, string> _configurations;

        public Configuration(Dictionary<string, string> configurations) {
            // A null argument becomes an empty map; any other dictionary is stored by reference,
            // not copied.
            _configurations = configurations ?? new Dictionary<string, string>();
        }

        public string GetString(string key) {
            if (!_configurations.ContainsKey(key)) {
                throw new InvalidConfigurationKeyException(key);
            }

            return _configurations[key];
        }
    }
}
