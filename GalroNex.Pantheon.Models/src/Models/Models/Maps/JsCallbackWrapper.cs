/*
 * Pairs a string key with a string payload, both freely settable.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.Maps
{
    public sealed class JsCallbackWrapper
    {
        public string Key { get; set; }
        public string Payload { get; set; }
    }
}
