using System;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.NewtonsoftConverters
{
    /// <summary>
    /// Trims the spaces around a string property when it is written and when it is read.
    /// </summary>
    public sealed class StringTrimmerJsonConverter : JsonConverter<string>
    {
        public override void WriteJson(JsonWriter writer, string value, JsonSerializer serializer)
            => writer.WriteValue(value?.Trim());

        public override string ReadJson(JsonReader reader, Type objectType, string existingValue, bool hasExistingValue, JsonSerializer serializer)
            => (reader.Value as string)?.Trim();
    }
}
