/*
 * Copies objects by a Json.NET round trip and parses JSON text; only members Json.NET serializes
 * survive a copy.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Core.Common.Extensions;

public static class CloneObjectExtensions
{
    #region Methods

    public static T Clone<T>(this T source)
    {
        if (source is null)
            return default;

        // Replace stops a list already filled by a constructor from being appended to: with one
        // preset item and two serialized items, the copy holds two, not three.
        var deserializedSettings = new JsonSerializerSettings
        {
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        var serialized = JsonConvert.SerializeObject(source);

        return JsonConvert.DeserializeObject<T>(serialized, deserializedSettings);
    }

    /// <summary>
    /// Reads the JSON text a sender wrote with JsonConvert.SerializeObject back as T.
    /// </summary>
    public static T ParseJson<T>(this string json) => JsonConvert.DeserializeObject<T>(json);

    #endregion Methods
}
