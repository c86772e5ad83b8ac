/*
 * Pairs a contact id with a role type.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public sealed class KeyContactDto
{
    public string ContactId { get; set; }

    /// <summary>
    /// StringEnumConverter writes the role as its enum member name, not its number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public ContactRoleTypeDto ContactRoleId { get; set; }
}
