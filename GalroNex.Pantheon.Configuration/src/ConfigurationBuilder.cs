/*
 * Collects pairs into one dictionary and passes that same instance to each Configuration that
 * Build returns, so later Add calls show through it.
 */
using System.Collections.Generic;

using GalroNex.Pantheon.Configuration.Core;

namespace GalroNex.Pantheon.Configuration {
    public class ConfigurationBuilder : IConfigurationBuilder {
        private readonly Dictionary<string, string> _configurations;

        public ConfigurationBuilder() => _configurations = new Dictionary<string, string>();

        public void Add(string key, string value) => _configurations[key] = value;

        public void Add(Dictionary<string, string> configurations) {
            foreach (KeyValuePair<string, string> config in configurations) {
                // Routes through the indexer-based Add, so a repeated key keeps its last value:
                // adding a=1 then a=2 leaves a=2.
                Add(config.Key, config.Value);
            }
        }

        public IConfiguration Build() => new Configuration(_configurations);
    }
}
