/*
 * Holds a code verifier, a challenge and a state. Json.NET serialization skips CodeChallenge and
 * ShouldBeSaved, and ShouldBeSaved starts out true.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class Pkce
    {
        public string CodeVerifier { get; set; }
        [JsonIgnore] public string CodeChallenge { get; set; }
        public string State { get; set; }

        [JsonIgnore] public bool ShouldBeSaved { get; set; } = true;
    }
}
