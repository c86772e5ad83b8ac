/*
 * Translates invitation data between domain models and API DTOs in both directions. Outgoing
 * invite requests and their centre roles become DTOs, while invite lists and invitee status
 * responses become domain objects. The request mapper hands its role list to the array mapper, and
 * the status mapper hands its enum to the name-by-name switch at the end.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Invitation;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class InvitationMapper
    {
        /// <summary>
        /// Null roles give an empty array rather than null, so the request mapper can assign the
        /// result without a check. A non-null sequence is enumerated once and copied into a new
        /// array.
        /// </summary>
        public static CentreRoleDto[] ToCentreRoleDtoArray(this IEnumerable<CentreRole> roles)
        {
            return roles != null
                ? roles.Select(a => new CentreRoleDto
                    {
                        CentreNumber = a.CentreNumber,
                        CentreName = a.CentreName,
                        IsAdmin = a.IsAdmin
                    })
                    .ToArray()
                : Array.Empty<CentreRoleDto>();
        }

        public static SendInvitationRequestDto ToInvitationDto(this InviteContactRequest invitation)
        {
            // A null request gives null. Otherwise fields are copied one by one, the role list
            // goes through the array mapper (so null roles become an empty array), and the phone
            // number goes through its own mapper.
            return invitation == null
                ? null
                : new SendInvitationRequestDto
                {
                    Salutation = invitation.Salutation is not null ? invitation.Salutation : null,
                    FirstName = invitation.FirstName,
                    LastName = invitation.LastName,
                    EmailAddress = invitation.EmailAddress,
                    HomeCentreNumber = invitation.HomeCentreNumber,
                    CentreRoles = invitation.CentreRoles.ToCentreRoleDtoArray(),
                    InvitedByContactId = invitation.InvitedByContactId,
                    JobTitle = invitation.JobTitle,
                    PhoneNumber = invitation.PhoneNumber.ToPhoneNumberDto()
                };
        }

        /// <summary>
        /// CreateDate is read as UTC and shifted to the host's local zone: 12:00 UTC becomes 13:00
        /// on a UTC+1 host. A value whose Kind is Local makes the conversion throw
        /// ArgumentException. Status is cast by numeric value, so it depends on the two enums
        /// sharing numbers, and unknown numbers pass through unchecked.
        /// </summary>
        public static IEnumerable<Invite> ToInviteList(this IEnumerable<InviteDto> invites)
        {
            // ToArray makes the mapping eager, so each DTO is converted once here rather than on
            // every enumeration. A null input gives an empty sequence.
            return invites != null
                ? invites.Select(i => new Invite
                    {
                        Id = i.Id,
                        EmailAddress = i.EmailAddress,
                        AccountId = i.AccountId,
                        AccountName = i.AccountName,
                        InviterContactId = i.InviterContactId,
                        InviterContactFirstName = i.InviterContactFirstName,
                        InviterContactLastName = i.InviterContactLastName,
                        InviterContactFullName = i.InviterContactFullName,
                        InviterContactEmail = i.InviterContactEmail,
                        CreateDate = TimeZoneInfo.ConvertTimeFromUtc(i.CreateDate, TimeZoneInfo.Local),
                        Status = (global::GalroNex.Pantheon.Models.Models.Invitation.InvitationStatus)i.Status,
                        AdminAccess = i.AdminAccess,
                        FirstName = i.FirstName,
                        LastName = i.LastName,
                        Title = i.Title
                    })
                    .ToArray()
                : Enumerable.Empty<Invite>();
        }

        public static InviteeStatusResponse ToInviteeStatusResponse(this InviteeStatusResponseDto inviteeStatus)
        {
            // A null response gives null. The status is translated through the switch below, so an
            // unlisted value throws instead of being passed on.
            return inviteeStatus is null
                ? null
                : new InviteeStatusResponse
                {
                    AccountLinkInviteeStatus = inviteeStatus.AccountLinkInviteeStatus.ToAccountLinkInviteeStatus(),
                    InviteeEmail = inviteeStatus.InviteeEmail
                };
        }

        /// <summary>
        /// Maps members by name, not by number, so the two enums may number their members
        /// differently. Any value not listed, such as an arbitrary integer cast into the DTO enum,
        /// throws ArgumentOutOfRangeException carrying that value.
        /// </summary>
        internal static AccountLinkInviteeStatus ToAccountLinkInviteeStatus(this AccountLinkInviteeStatusDto a) =>
            a switch
            {
                AccountLinkInviteeStatusDto.NotFound => AccountLinkInviteeStatus.NotFound,
                AccountLinkInviteeStatusDto.Invited => AccountLinkInviteeStatus.Invited,
                AccountLinkInviteeStatusDto.PendingRegistration => AccountLinkInviteeStatus.PendingRegistration,
                AccountLinkInviteeStatusDto.RegisteredMemberOtherAccount => AccountLinkInviteeStatus.RegisteredMemberOtherAccount,
                AccountLinkInviteeStatusDto.RegisteredMemberHasCurrentAccount => AccountLinkInviteeStatus.RegisteredMemberHasCurrentAccount,
                AccountLinkInviteeStatusDto.NoProfile => AccountLinkInviteeStatus.NoProfile,
                AccountLinkInviteeStatusDto.ActiveProfile => AccountLinkInviteeStatus.ActiveProfile,
                AccountLinkInviteeStatusDto.DeactivatedUserProfile => AccountLinkInviteeStatus.DeactivatedUserProfile,
                AccountLinkInviteeStatusDto.InvalidInvite => AccountLinkInviteeStatus.InvalidInvite,
                AccountLinkInviteeStatusDto.InvalidRecipient => AccountLinkInviteeStatus.InvalidRecipient,
                _ => throw new ArgumentOutOfRangeException(nameof(a), a, null),
            };
    }
}
