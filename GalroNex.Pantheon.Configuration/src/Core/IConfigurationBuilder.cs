using System.Collections.Generic;

namespace GalroNex.Pantheon.Configuration.Core {
    public interface IConfigurationBuilder {
        void Add(string key, string value);

        void Add(Dictionary<string, string> configurations);

        IConfiguration Build();
    }
}
