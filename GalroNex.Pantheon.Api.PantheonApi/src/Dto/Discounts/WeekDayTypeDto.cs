/*
 * Week days numbered from Sunday 1 to Saturday 7, one above System.DayOfWeek. Json.NET serializes
 * them by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Discounts;

[JsonConverter(typeof(StringEnumConverter))]
public enum WeekDayTypeDto
{
    Sunday = 1,
    Monday = 2,
    Tuesday = 3,
    Wednesday = 4,
    Thursday = 5,
    Friday = 6,
    Saturday = 7
}
