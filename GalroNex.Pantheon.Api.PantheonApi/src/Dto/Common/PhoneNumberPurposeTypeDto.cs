/*
 * Phone number purposes; Json.NET writes the name "MainHotline" rather than the number 7000.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

[JsonConverter(typeof(StringEnumConverter))]
public enum PhoneNumberPurposeTypeDto
{
    MainHotline = 7000
}
