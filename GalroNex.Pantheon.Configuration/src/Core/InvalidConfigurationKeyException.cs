using System;

namespace GalroNex.Pantheon.Configuration.Core {
    public class InvalidConfigurationKeyException : Exception {
        public InvalidConfigurationKeyException(string key)
            : base($"Configuration key '{key}' is not set.") => Key = key;

        public string Key { get; }
    }
}
