/*
 * Maps benefits DTOs to models: partner offers, free visits, internet entitlement and business
 * savings with their vendor lists. Enum conversions go by member name through Enum.Parse rather
 * than by numeric value. The two business-savings mappers differ only in the flag they pass
 * through ToVendorsDetailsModel to ToVendorModelList, which keeps either all vendors or only hero
 * vendors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits;
using GalroNex.Pantheon.Models.Models.Benefits;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class BenefitsMapper
    {
        /// <summary>
        /// ToList runs the enum conversions immediately, so a name with no match throws here rather
        /// than later during enumeration.
        /// </summary>
        public static IEnumerable<PartnerOffer> ToPartnerOffersList(this IEnumerable<PartnerOfferDto> dtos)
        {
            if (dtos == null)
            {
                return Enumerable.Empty<PartnerOffer>();
            }

            return dtos.Select(dto => new PartnerOffer
            {
                Url = dto.Url,
                Category = dto.Category.ToBenefitCategoryEnum(),
                Offer = dto.Offer.ToPartnerOffersEnum(),
                Order = (int)dto.Order
            }).ToList();
        }
        public static IEnumerable<FreeVisit> ToFreeVisitList(this IEnumerable<FreeVisitDto> dtos)
        {
            if (dtos == null)
            {
                return Enumerable.Empty<FreeVisit>();
            }

            return dtos.Select(dto => new FreeVisit
            {
                TotalAmount = dto.TotalAmount,
                RemainingAmount = dto.RemainingAmount,
                Unlimited = dto.Unlimited,
                ProductTypeId = dto.ProductTypeId,
                MaxNumberOfPeople = dto.MaxNumberOfPeople

            }).ToList();
        }
        /// <summary>
        /// Converts by name, case-sensitively, so each DTO member name must exist in
        /// BenefitCategory or Enum.Parse throws. An undefined numeric DTO value prints as digits,
        /// which Enum.Parse accepts even when no member has that value.
        /// </summary>
        public static BenefitCategory ToBenefitCategoryEnum(this BenefitCategoryDto dto)
        {
            var benefit = Enum.Parse(typeof(BenefitCategory), dto.ToString());
            return (BenefitCategory)benefit;
        }
        /// <summary>
        /// Converts by name in the same way as ToBenefitCategoryEnum, with the same behaviour for
        /// names that do not match.
        /// </summary>
        public static PartnerOffers ToPartnerOffersEnum(this PartnerOffersDto dto)
        {
            var offer = Enum.Parse(typeof(PartnerOffers), dto.ToString());
            return (PartnerOffers)offer;
        }
        public static InternetAccessEntitlement ToInternetAccessEntitlement(this InternetAccessEntitlementDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new InternetAccessEntitlement
            {
                IsEntitleToInternet = dto.IsEntitleToInternet
            };
        }
        /// <summary>
        /// Both sections keep every vendor; ToBusinessSavingsHero is the variant that keeps only
        /// hero vendors.
        /// </summary>
        public static BusinessSavings ToBusinessSavings(this BusinessSavingsDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new BusinessSavings
            {
                Discounts = dto.Discounts.ToVendorsDetailsModel(false),
                TechSavingsProgram = dto.TechSavingsProgram.ToVendorsDetailsModel(false)
            };
        }

        public static BusinessSavings ToBusinessSavingsHero(this BusinessSavingsDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new BusinessSavings
            {
                Discounts = dto.Discounts.ToVendorsDetailsModel(true),
                TechSavingsProgram = dto.TechSavingsProgram.ToVendorsDetailsModel(true)
            };
        }
        /// <summary>
        /// The onlyHero flag is only passed on to the vendor list mapping; Url and PartnerLogo are
        /// copied either way.
        /// </summary>
        public static VendorDiscounts ToVendorsDetailsModel(this VendorDiscountsDto dto, bool onlyHero)
        {
            if (dto == null)
            {
                return null;
            }

            return new VendorDiscounts
            {
                Url = dto.Url,
                PartnerLogo = dto.PartnerLogo,
                Vendors = dto.Vendors.ToVendorModelList(onlyHero)
            };
        }
        public static IEnumerable<Vendor> ToVendorModelList(this IEnumerable<VendorDto> dtos, bool onlyHero)
        {
            if (dtos == null)
            {
                return Enumerable.Empty<Vendor>();
            }

            // The filter runs before indexing, so Ids are counted only among the vendors that
            // remain.
            var dtoList = onlyHero ? dtos.Where(x => x.Hero) : dtos;

            // Id is the vendor's position in the filtered list. For vendors [A, B hero, C hero],
            // the hero list gives B=0 and C=1, while the full list gives B=1.
            return dtoList.Select((dto, index) => new Vendor
            {
                Id = index,
                Name = dto.Name,
                Logo = dto.Logo,
                Discount = dto.Discount,
                Url = dto.Url,
                Hero = dto.Hero
            }).ToList();
        }
    }
}
