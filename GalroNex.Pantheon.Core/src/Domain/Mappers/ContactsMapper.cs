/*
 * Translates contact data between the API transfer objects and the domain models in both
 * directions. It maps search requests outward, contact DTOs in both directions, paged search
 * results into team members or bare contacts, attendees into team members with a language, and
 * membership eligibility inward. Every method is a stateless extension method. Single-object
 * mappings return null for null input, while the collection mappings return an empty sequence
 * instead. Nested items are converted through sibling methods here or through CentreMapper, so one
 * mapper call can walk a whole result page.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class ContactsMapper
    {
        #region search
        public static ContactSearchRequestDto ToContactSearchRequestDto(this ContactSearchRequest request)
        {
            // Null collections stay null rather than becoming empty arrays, so the DTO can tell
            // whether a filter was left out or given with no values. SortDirection is cast by its
            // numeric value, so the two enums must keep matching underlying numbers.
            return request == null ? null : new ContactSearchRequestDto
            {
                ContactName = request.ContactName,
                HomeCentres = request.HomeCentresNumbers?.ToArray(),
                Roles = request.Roles?.ToArray(),
                IsAdmin = request.IsAdmin,
                HasMemberships = request.HasMemberships,
                HasNetworkDevices = request.HasNetworkDevices,
                Page = request.Page,
                PageSize = request.PageSize,
                SortBy = request.SortBy,
                SortDirection = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.SortDirectionDto)request.SortDirection,
                Facets = request.Facets?.ToArray(),
            };
        }
        #endregion

        #region Mappings

        public static Contact ToContact(this ContactDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // A null PhoneNumbers stays null, while a populated one is materialized into a list.
            // Address and PrimaryPhoneNumber are passed straight to their extension mappers with
            // no null check here.
            return new Contact
                   {
                       ProfileId = dto.UserProfileId,
                       ContactId = dto.ContactId,
                       AccountId = dto.AccountId,
                       PersonalName = new PersonalName(dto.FirstName, dto.LastName, dto.Title),
                       EmailAddress = dto.EmailAddress,
                       Address = dto.Address.ToAddress(),
                       PhoneNumbers = dto.PhoneNumbers?.ToPhoneNumberList().ToList(),
                       PrimaryPhoneNumber = dto.PrimaryPhoneNumber.ToPhoneNumber(),
                       JobTitle = dto.JobTitle,
                   };
        }

        public static IEnumerable<Contact> ToContactList(this IEnumerable<ContactDto> dtos)
        {
            // Materialized with ToList, so the source is enumerated once and at once. A null
            // element becomes a null entry, because ToContact returns null for it.
            return dtos == null ? Enumerable.Empty<Contact>() : dtos.Select(b => b.ToContact()).ToList();
        }

        public static ContactDto ToContactDto(this Contact contact)
        {
            if (contact == null)
            {
                return null;
            }

            // Reverses ToContact field for field. The split name parts come from PersonalName, so
            // a round trip keeps first name, last name and title.
            return new ContactDto
                   {
                       UserProfileId = contact.ProfileId,
                       ContactId = contact.ContactId,
                       AccountId = contact.AccountId,
                       FirstName = contact.PersonalName.FirstName,
                       LastName = contact.PersonalName.LastName,
                       Title = contact.PersonalName.Title,
                       EmailAddress = contact.EmailAddress,
                       Address = contact.Address.ToAddressDto(),
                       PhoneNumbers = contact.PhoneNumbers?.ToPhoneNumberDtoList().ToList(),
                       PrimaryPhoneNumber = contact.PrimaryPhoneNumber.ToPhoneNumberDto(),
                       JobTitle = contact.JobTitle,
                   };
        }
        #endregion

        #region TeamMemberModel

        public static PagedList<TeamMemberModel> ToPagedList(this PagedListDto<ContactSearchResponseDto> dtos)
        {
            // Results stays null when the DTO has none. The paging counters and Facets are copied
            // as they are, with no recalculation.
            return dtos == null
                       ? null
                       : new PagedList<TeamMemberModel>
                         {
                             Page = dtos.Page,
                             PageSize = dtos.PageSize,
                             TotalPages = dtos.TotalPages,
                             TotalCount = dtos.TotalCount,
                             Results = dtos.Results?.ToTeamMemberModelList().ToList(),
                             Facets = dtos.FacetResults
                         };
        }

        public static PagedList<Contact> ToPagedContactList(this PagedListDto<ContactSearchResponseDto> dtos)
        {
            // Facets are not carried over here, unlike ToPagedList. The items are built by the
            // sequence overload below and then made concrete with ToList.
            return dtos == null
                       ? null
                       : new PagedList<Contact>
                         {
                             Page = dtos.Page,
                             PageSize = dtos.PageSize,
                             TotalPages = dtos.TotalPages,
                             TotalCount = dtos.TotalCount,
                             Results = dtos.Results?.ToPagedContactList().ToList()
                         };
        }

        /// <summary>
        /// Builds light contacts that carry only id, name and email, with no title, so ProfileId,
        /// AccountId, address and phones are left at their defaults. The Select is returned lazily,
        /// so callers other than the paged overload enumerate it on demand.
        /// </summary>
        public static IEnumerable<Contact> ToPagedContactList(this IEnumerable<ContactSearchResponseDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<Contact>() : dtos.Select(b => new Contact
            {
                ContactId = b.Id,
                PersonalName = new PersonalName(b.FirstName, b.LastName),
                EmailAddress = b.EmailAddress
            });
        }

        public static ContactLanguage ToContactLanguage(this Attendee contact)
        {
            // When the attendee has no LanguageId, the Lcid falls back to 2057. The contact part
            // holds only the name and email that the attendee overload below supplies.
            return contact == null
                       ? null
                       : new ContactLanguage
                         {
                             Contact = ToTeamMemberModel(contact),
                             SelectedLanguage = new Language { Lcid = contact.LanguageId ?? 2057 }
                         };
        }

        /// <summary>
        /// Only PersonalName and Email are taken, so Id and the role and flag fields stay at their
        /// defaults.
        /// </summary>
        public static TeamMemberModel ToTeamMemberModel(this Attendee attendee)
        {
            return attendee == null
                       ? null
                       : new TeamMemberModel { PersonalName = attendee.PersonalName, EmailAddress = attendee.Email };
        }

        /// <summary>
        /// HomeCentre and Roles are checked for null before CentreMapper is called, and each is
        /// left null when missing. This single-item form does not set HasUserProfile, which the
        /// list form below does.
        /// </summary>
        public static TeamMemberModel ToTeamMemberModel(this ContactSearchResponseDto dto)
        {
            return dto == null
                       ? null
                       : new TeamMemberModel
                         {
                             Id = dto.Id,
                             EmailAddress = dto.EmailAddress,
                             PersonalName = new PersonalName(dto.FirstName, dto.LastName),
                             HomeCentre = dto.HomeCentre != null ? CentreMapper.ToCentre(dto.HomeCentre) : null,
                             Roles = dto.Roles != null ? CentreMapper.ToCentreKeyContactsList(dto.Roles).ToList() : null,
                             KeyContactRoles = dto.KeyContactRoles,
                             IsAdmin = dto.IsAdmin,
                             HasMemberships = dto.HasMemberships,
                             HasNetworkDevices = dto.HasNetworkDevices,
                         };
        }

        /// <summary>
        /// Reuses the contact's PersonalName object rather than building a new one from its parts.
        /// </summary>
        public static TeamMemberModel ToTeamMemberModel(this Contact contact)
        {
            return contact == null
                       ? null
                       : new TeamMemberModel
                         {
                             Id = contact.ContactId,
                             PersonalName = contact.PersonalName,
                             EmailAddress = contact.EmailAddress
                         };
        }

        public static IEnumerable<TeamMemberModel> ToTeamMemberModelList(
            this IEnumerable<ContactSearchResponseDto> dtos)
        {
            // Builds each item inline rather than through the single ToTeamMemberModel overload,
            // so it also copies HasUserProfile. The result is lazy, and ToPagedList materializes
            // it with ToList.
            return dtos == null
                       ? Enumerable.Empty<TeamMemberModel>()
                       : dtos.Select(a => new TeamMemberModel
                         {
                             Id = a.Id,
                             PersonalName = new PersonalName(a.FirstName, a.LastName),
                             EmailAddress = a.EmailAddress,
                             HomeCentre = a.HomeCentre != null ? CentreMapper.ToCentre(a.HomeCentre) : null,
                             Roles = a.Roles != null ? CentreMapper.ToCentreKeyContactsList(a.Roles).ToList() : null,
                             KeyContactRoles = a.KeyContactRoles,
                             IsAdmin = a.IsAdmin,
                             HasMemberships = a.HasMemberships,
                             HasNetworkDevices = a.HasNetworkDevices,
                             HasUserProfile = a.HasUserProfile,
                         });
        }
        #endregion

        #region Membership Eligibility

        public static MembershipEligibility ToMembershipEligibility(this MembershipEligibilityDto dto)
        {
            // The purchase type is cast by underlying value, so the DTO and model enums must keep
            // the same numbers. An unmatched value still casts, and it passes through as an
            // unnamed enum value.
            return dto == null
                       ? null
                       : new MembershipEligibility { MembershipPurchaseType = (global::GalroNex.Pantheon.Models.Models.Enums.MembershipPurchaseType)dto.MembershipPurchaseType };
        }

        #endregion
    }
}
