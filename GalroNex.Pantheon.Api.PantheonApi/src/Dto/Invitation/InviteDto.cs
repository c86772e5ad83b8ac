/*
 * Two records describe an invitation: InviteDto carries who was invited, to which account, by whom
 * and with what status, and InviteeStatusResponseDto pairs an invitee's email with an account link
 * status.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation;

using System;
using Newtonsoft.Json;

public sealed record InviteDto
{
    public string? Id { get; set; }

    public string? EmailAddress { get; set; }

    /// <summary>
    /// Account Being Administered
    /// </summary>
    public string? AccountId { get; set; }

    public string? AccountName { get; set; }

    public string? InviterContactId { get; set; }

    public string? InviterContactFirstName { get; set; }

    public string? InviterContactLastName { get; set; }

    public string? InviterContactFullName { get; set; }

    public string? InviterContactEmail { get; set; }

    /// <summary>
    /// Not nullable, so a JSON body without this value leaves it at DateTime.MinValue.
    /// </summary>
    public DateTime CreateDate { get; set; }

    public InvitationStatusDto Status { get; set; }

    public bool AdminAccess { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    /// <summary>
    /// Newtonsoft writes and reads this property under the JSON name salutation, not Title.
    /// </summary>
    [JsonProperty("salutation")]
    public string? Title { get; set; }
}

public sealed record InviteeStatusResponseDto
{
    public AccountLinkInviteeStatusDto AccountLinkInviteeStatus { get; set; }

    public string InviteeEmail { get; set; }
}
