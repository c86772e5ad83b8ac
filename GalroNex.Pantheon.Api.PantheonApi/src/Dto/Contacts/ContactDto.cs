/*
 * Contact payload serialized with Newtonsoft.Json, with camelCase names fixed by JsonProperty on
 * the id fields and the phone list. Those four members are left out of the JSON when null rather
 * than written as null.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

using JetBrains.Annotations;
using Newtonsoft.Json;
using PhoneNumbers;
using Common;

public sealed class ContactDto
{
    [JsonProperty("contactId", NullValueHandling = NullValueHandling.Ignore)]
    public string? ContactId { get; set; }

    [JsonProperty("accountId", NullValueHandling = NullValueHandling.Ignore)]
    public string? AccountId { get; set; }

    [JsonProperty("userProfileId", NullValueHandling = NullValueHandling.Ignore)]
    public string? UserProfileId { get; set; }

    /// <summary>
    /// FirstName, LastName and EmailAddress are non-nullable but have no initializer, so they stay
    /// null until assigned.
    /// </summary>
    public string FirstName { get; set; }

    public string LastName { get; set; }

    [CanBeNull]
    public string? Title { get; set; }

    public string EmailAddress { get; set; }

    [CanBeNull]
    public AddressDto? Address { get; set; }

    [JsonProperty("phoneNumbers", NullValueHandling = NullValueHandling.Ignore)]
    public IEnumerable<PhoneNumberDto>? PhoneNumbers { get; set; }

    /// <summary>
    /// Held separately from PhoneNumbers; nothing here requires it to appear in that list.
    /// </summary>
    [CanBeNull]
    public PhoneNumberDto? PrimaryPhoneNumber { get; set; }

    [CanBeNull]
    public string? JobTitle { get; set; }
}
