/*
 * Static extension methods translate membership data between the API's DTOs and the app's models.
 * Responses (membership lists, details, filter options, termination enquiries and continuation
 * pages) become models, and app requests (filter, termination and termination confirmation) become
 * DTOs. Most methods start with a null check and return null. ToMembershipsFiltered is the
 * exception and returns an empty response. The mappers call one another: ToMembershipsFiltered
 * uses ToMemberships, which uses ToMembership, which uses ToMembershipUsage, while
 * ToFilterMembershipOptions uses the brand and region list mappers. There is no shared state, so
 * the methods can be called in any order.
 */
using System.Linq;
using System.Collections.Generic;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Membership;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Region;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Extension mappers between membership DTOs and app models, covering listing, filtering,
    /// details and termination.
    /// </summary>
    public static class MembershipMapper
    {
        /// <summary>
        /// Returns null for a null DTO, so callers must check before use.
        /// </summary>
        public static MembershipModel ToMembership(this MembershipDto dto)
        {
            // Guarding first means the property reads in the initializer never run on a null DTO.
            if (dto == null)
            {
                return null;
            }

            // The nullable ids use "?? 0" before the enum cast, so a missing EndSaleTypeId or
            // RenewalOptionId becomes the enum value 0. For example, null gives (SaleType)0 and 3
            // gives (SaleType)3. A cast does not check that a value is defined, so an unknown id
            // yields an unnamed enum value instead of an exception. EntitlementPerMonthType is
            // cast straight from the DTO's enum by its numeric value, so the two enums must keep
            // matching numbers.
            var membership = new MembershipModel()
            {
                AccountId = dto.AccountId,
                CardNumber = dto.CardNumber,
                ContactId = dto.ContactId,
                ExpiryDate = dto.ExpiryDate,
                Id = dto.Id,
                MembershipTypeId = dto.MembershipTypeId,
                MembershipTypeName = dto.MembershipTypeName,
                RegionId = dto.RegionId,
                RegionName = dto.RegionName,
                RemainingAmount = dto.RemainingAmount,
                BookingId = dto.BookingId,
                TotalAmount = dto.TotalAmount,
                Unlimited = dto.Unlimited,
                UsedAmount = dto.UsedAmount,
                ValidFromDate = dto.ValidFromDate,
                EndSaleType = (SaleType)(dto.EndSaleTypeId ?? 0),
                FinancialAccountId = dto.FinancialAccountId,
                ContactAllocationId = dto.ContactAllocationId,
                CountryISOCode = dto.CountryISOCode,
                ClassificationId = dto.ClassificationId,
                EntitlementPerMonth = dto.EntitlementPerMonth,
                EntitlementPerMonthType = (global::GalroNex.Pantheon.Models.Models.Membership.MembershipEntitlementPerMonthType)dto.EntitlementPerMonthType,
                NameOnCard = dto.NameOnCard,
                BrandId = dto.BrandId,
                BrandName = dto.BrandName,
                BrandLogoUrl = dto.BrandLogoUrl,
                ProductSubTypeId = dto.ProductSubTypeId,
                MembershipContractTermId = dto.MembershipContractTermId,
                IsMonthToMonth = dto.IsMonthToMonth,
                RenewalOption = (MembershipRenewalType)(dto.RenewalOptionId ?? 0),
                IsDeleted = dto.IsDeleted,
                IsExpired = dto.IsExpired,
                UsageThisMonth = ToMembershipUsage(dto.UsageThisMonth),
                AutoRenewalDate = dto.AutoRenewalDate
            };

            return membership;
        }

        /// <summary>
        /// A null sequence gives an empty one, but a null item inside it still maps to a null
        /// model. The result is lazy and is evaluated again on every enumeration.
        /// </summary>
        public static IEnumerable<MembershipModel> ToMemberships(this IEnumerable<MembershipDto> dtos)
        {
            // Callers can enumerate the result without their own null check on the sequence.
            if (dtos == null)
            {
                return Enumerable.Empty<MembershipModel>();
            }

            // Items are not filtered, so the output has the same count and order as the input.
            return dtos.Select(x => x.ToMembership());
        }


        /// <summary>
        /// Copies only the Coworking and Office counters. Because null stays null, a DTO without
        /// usage leaves UsageThisMonth null on both the list and detail models.
        /// </summary>
        public static MembershipUsage ToMembershipUsage(this MembershipUsageDto membershipUsage)
        {
            if (membershipUsage == null)
            {
                return null;
            }

            return new MembershipUsage
            {
                Coworking = membershipUsage.Coworking,
                Office = membershipUsage.Office
            };
        }

        /// <summary>
        /// PageSize on the app side is sent as MaxPageSize in the request DTO.
        /// </summary>
        public static MembershipsFilterRequestDto ToMembershipsRequestDto(this MembershipRequest request)
        {
            // A null request gives a null DTO, so the caller decides what to send in that case.
            if (request == null)
            {
                return null;
            }

            // Every field keeps its name except PageSize, which becomes MaxPageSize. OrderBy and
            // Page pass through unchanged, so any paging rules come from the receiving side, not
            // from this mapper.
            var requestDto = new MembershipsFilterRequestDto
            {
                AccountId = request.AccountId,
                BrandId = request.BrandId,
                ClassificationId = request.ClassificationId,
                ContactId = request.ContactId,
                EntitlementPerMonthIds = request.EntitlementPerMonthIds,
                ExpiryDateFrom = request.ExpiryDateFrom,
                ExpiryDateTo = request.ExpiryDateTo,
                MaxPageSize = request.PageSize,
                OrderBy = request.OrderBy,
                Page = request.Page,
                RegionId = request.RegionId,
                ShowMyMembershipsOnly = request.ShowMyMembershipsOnly,
                IsActive = request.IsActive
            };

            return requestDto;
        }

        /// <summary>
        /// A null brand or region list in the DTO stays null here because of the null-conditional
        /// calls; the empty-list fallback in the list mappers only applies when they are called
        /// directly.
        /// </summary>
        public static FilterMembershipOptions ToFilterMembershipOptions(this FilterMembershipOptionsDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Each list mapper runs ToList, so both option lists are already built when this
            // object is returned.
            var filterOptions = new FilterMembershipOptions()
            {
                MembershipBrands = dto.MembershipBrands?.ToMembershipBrandsList(),
                MembershipRegions = dto.MembershipRegions?.ToMembershipRegionsList()
            };

            return filterOptions;
        }

        /// <summary>
        /// The result is materialised with ToList, unlike ToMemberships, so later enumeration does
        /// not map again.
        /// </summary>
        public static IEnumerable<KeyReference> ToMembershipBrandsList(this IEnumerable<KeyReferenceDto> dtos)
        {
            // An empty result, not null, comes back for a null input when this is called directly.
            if (dtos == null)
            {
                return Enumerable.Empty<KeyReference>();
            }

            // ToList runs the projection now. A null element inside the sequence throws a
            // NullReferenceException in this call, not later.
            return dtos.Select(x => new KeyReference
            {
                KeyReferenceId = x.KeyReferenceId,
                Description = x.Description
            }).ToList();
        }

        /// <summary>
        /// Copies Id, Code, CreateDate, Name and ShowCountry for each region and materialises the
        /// list like the brand mapper.
        /// </summary>
        public static IEnumerable<BusinessWorldRegion> ToMembershipRegionsList(this IEnumerable<BusinessWorldRegionDto> dtos)
        {
            if (dtos == null)
            {
                return Enumerable.Empty<BusinessWorldRegion>();
            }

            // As with brands, a null element throws here because ToList forces the projection at
            // once.
            return dtos.Select(x => new BusinessWorldRegion
            {
                Id = x.Id,
                Code = x.Code,
                CreateDate = x.CreateDate,
                Name = x.Name,
                ShowCountry = x.ShowCountry
            }).ToList();
        }

        /// <summary>
        /// Maps the detail view. It shares the sale type, renewal and entitlement casts with
        /// ToMembership and adds pricing, currency, contract and termination-state fields.
        /// </summary>
        public static MembershipDetails ToMembershipDetails(this MembershipDetailsDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // The enum casts behave exactly as in ToMembership. MonthlyPrice goes through the
            // ToPrice extension, and UsageThisMonth goes through ToMembershipUsage, so null usage
            // stays null.
            var membership = new MembershipDetails
            {
                CardNumber = dto.CardNumber,
                ExpiryDate = dto.ExpiryDate,
                EndSaleType = (SaleType)(dto.EndSaleTypeId ?? 0),
                ClassificationId = dto.ClassificationId,
                EntitlementPerMonth = dto.EntitlementPerMonth,
                EntitlementPerMonthType = (global::GalroNex.Pantheon.Models.Models.Membership.MembershipEntitlementPerMonthType)dto.EntitlementPerMonthType,
                NameOnCard = dto.NameOnCard,
                BrandId = dto.BrandId,
                BrandName = dto.BrandName,
                BrandLogoUrl = dto.BrandLogoUrl,
                MembershipTypeName = dto.MembershipTypeName,
                RenewalOption = (MembershipRenewalType)(dto.RenewalOptionId ?? 0),
                UsageThisMonth = ToMembershipUsage(dto.UsageThisMonth),
                IsExpired = dto.IsExpired,
                MonthlyPrice = dto.MonthlyPrice.ToPrice(),
                CurrencyId = dto.CurrencyId,
                AssignedTo = dto.AssignedTo,
                RegionName = dto.RegionName,
                PurchasedFrom = dto.PurchasedFrom,
                MembershipContractTerm = dto.MembershipContractTerm,
                RenewalOptionDescription = dto.RenewalOptionDescription,
                ValidFromDate = dto.ValidFromDate,
                AutoRenewalDate = dto.AutoRenewalDate,
                Unlimited = dto.Unlimited,
                BookingId = dto.BookingId,
                CanBeTerminated = dto.CanBeTerminated,
                IsTerminationInProgress = dto.IsTerminationInProgress,
            };

            return membership;
        }

        /// <summary>
        /// Builds the termination request body from the booking and the chosen contract term.
        /// </summary>
        public static TerminationRequestDto ToTerminationRequestDto(this TerminationRequest request)
        {
            if (request == null)
            {
                return null;
            }

            // Only BookingId and MembershipContractTerm are carried. Any other data on the request
            // is not sent.
            return new TerminationRequestDto
            {
                BookingId = request.BookingId,
                MembershipContractTerm = request.MembershipContractTerm
            };
        }

        /// <summary>
        /// Maps only the id and the business continuity flag; no other confirmation data is sent.
        /// </summary>
        public static TerminationConfirmRequestDto ToTerminationCofirmRequestDto(this TerminationConfirmRequest request)
        {
            if (request == null)
            {
                return null;
            }

            return new TerminationConfirmRequestDto
            {
                Id = request.Id,
                IsBusinessContinuityAccepted = request.IsBusinessContinuityAccepted,
            };
        }

        /// <summary>
        /// Turns the service's termination enquiry into the app model.
        /// </summary>
        public static TerminationEnquiry ToTerminationEnquiry(this TerminationEnquiryDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // IsBusinessContinuityAccepted is written to the lower-case member
            // isBusinessContinuityAccepted. TerminationDate and TerminationReasonId are copied
            // unchanged.
            return new TerminationEnquiry
            {
                Id = dto.Id,
                isBusinessContinuityAccepted = dto.IsBusinessContinuityAccepted,
                TerminationDate = dto.TerminationDate,
                TerminationReasonId = dto.TerminationReasonId
            };
        }

        /// <summary>
        /// This is a plain static method, not an extension. A null DTO gives an empty response
        /// instead of null, so callers always get an object, although its Memberships may be null
        /// when Results is null.
        /// </summary>
        public static MembershipsResponse ToMembershipsFiltered(ContinuationListDto<MembershipDto> dto)
        {
            if (dto == null)
            {
                return new MembershipsResponse();
            }

            // Memberships is the lazy sequence from ToMemberships, so it is mapped again on each
            // enumeration. When FacetResults exists, its five entries are read by the DTO member
            // names: "BrandId", "ContactId", "EntitlementPerMonth", "MembershipTypeId" and
            // "RegionId". Renaming any of those DTO properties therefore changes which key is
            // read. EntitlementPerMonthIds comes from the "EntitlementPerMonth" key. When
            // FacetResults is null, an empty MembershipsFacets is used, so the facets object is
            // never null.
            var response = new MembershipsResponse
            {
                Memberships = dto.Results?.ToMemberships(),

                ContinuationToken = dto.ContinuationToken,

                MembershipsFacets = dto.FacetResults is not null ?
                    new MembershipsFacets
                    {
                        BrandIds = dto.FacetResults[nameof(MembershipDto.BrandId)],
                        ContactIds = dto.FacetResults[nameof(MembershipDto.ContactId)],
                        EntitlementPerMonthIds = dto.FacetResults[nameof(MembershipDto.EntitlementPerMonth)],
                        MembershipTypeIds = dto.FacetResults[nameof(MembershipDto.MembershipTypeId)],
                        RegionsIds = dto.FacetResults[nameof(MembershipDto.RegionId)],
                    }
                    :
                    new MembershipsFacets()
            };

            return response;
        }
    }
}
