/*
 * Request body for sending an invitation, naming the invitee, their centre roles and home centre,
 * and who invited them.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation;

using System;
using GalroNex.Pantheon.Api.NewtonsoftConverters;
using Centres;
using PhoneNumbers;
using Newtonsoft.Json;

public sealed record SendInvitationRequestDto
{
    public string? Salutation { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string? EmailAddress { get; set; }

    /// <summary>
    /// Starts as an empty array so it is not null when the JSON omits it, though an explicit null
    /// in the JSON still replaces it.
    /// </summary>
    public CentreRoleDto[] CentreRoles { get; set; } = Array.Empty<CentreRoleDto>();

    public int? HomeCentreNumber { get; set; }

    public string? InvitedByContactId { get; set; }

    /// <summary>
    /// For Intouch Only
    /// </summary>
    public PhoneNumberDto? PhoneNumber { get; set; }

        /// <summary>
        /// For Intouch Only
        /// </summary>
        [JsonConverter(typeof(StringTrimmerJsonConverter))]
        public string? JobTitle { get; set; }
}
