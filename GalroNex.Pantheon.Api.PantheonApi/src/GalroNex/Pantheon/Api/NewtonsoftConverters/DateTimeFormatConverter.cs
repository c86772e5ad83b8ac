/*
 * Newtonsoft date converter whose format string is chosen per instance when it is constructed.
 */
using System.Globalization;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.NewtonsoftConverters
{
    public sealed class DateTimeFormatConverter : IsoDateTimeConverter
    {
        public DateTimeFormatConverter(string format)
        {
            DateTimeFormat = format;
            // Invariant culture keeps date output and parsing independent of the machine's
            // regional settings.
            Culture = CultureInfo.InvariantCulture;
        }
    }
}
