/*
 * Converts product data between the API's DTOs and the domain models: plans with their content,
 * features, pricing and options; remaining contracts; plan agreements; plan prices with line
 * items; benefit categories; and availability. Incoming mappers turn a null single object into
 * null and a null sequence into an empty one. The dictionary of agreement lengths is the exception
 * and stays null. The two request mappers that build outgoing DTOs do not check for null. Most
 * enum conversions are plain numeric casts, but ToProductTypeDto and ToAgreementTypeRangeDto map
 * member by member and throw on values they do not list. Some results are built into lists with
 * ToList, while others stay lazy sequences that are re-run on each enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Products;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Products;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// All members are extension methods, so nested conversions can be chained straight off DTO
    /// properties, as in dto.ProductVariantAgreements.ToAgreements().
    /// </summary>
    public static class ProductMapper
    {
        public static IEnumerable<ProductPlan> ToProductPlans(this IEnumerable<ProductPlanDetailsDto> dtos)
        {
            // A null input gives an empty sequence, not null. The sequence is lazy and may contain
            // null entries for null elements.
            return dtos == null ? Enumerable.Empty<ProductPlan>() : dtos.Select(ToProductPlan);
        }

        /// <summary>
        /// This is the top of the plan tree. Each plan goes through ToProductPlan, and the
        /// remaining contract and agreement lengths go through their own mappers, which all keep
        /// null as null. The ProductType cast to a nullable enum keeps null and otherwise copies
        /// the number unchanged.
        /// </summary>
        public static ProductPlanResponse ToProductPlanResponse(
            this ProductPlanResponseDto dto)
        {
            // Plans keeps null when the service sends none, unlike the plan lists built inside
            // ToProductPlan, which are always non-null.
            return dto == null ? null : new ProductPlanResponse
            {
                CentreNumber = dto.CentreNumber,
                DefaultStartDate = dto.DefaultStartDate,
                MaximumStartDate = dto.MaximumStartDate,
                Plans = dto.Plans?.Select(ToProductPlan).ToList(),
                ProductType = (ProductType?)dto.ProductType,
                CountryIsoCode = dto.CountryIsoCode,
                AmendId = dto.AmendId,
                RemainingContract = ToRemainingContract(dto.RemainingContract),
                AgreementLengthsAvailability = ToAgreementLengthsAvailability(dto.AgreementLengthsAvailability)
            };
        }

        /// <summary>
        /// Price goes through ToProductPlanPricing, so a missing price stays null. AgreementType is
        /// cast by number without checking that the value is defined in the model enum.
        /// </summary>
        public static RemainingContractResponse ToRemainingContract(
            this RemainingContractResponseDto dto)
        {
            return dto == null ? null : new RemainingContractResponse
            {
                AgreementType = (global::GalroNex.Pantheon.Models.Models.Products.AgreementTypeRange)dto.AgreementType,
                Price = ToProductPlanPricing(dto.Price),
                ProductVariantId = dto.ProductVariantId
            };
        }

        public static Dictionary<AgreementTypeRange, bool> ToAgreementLengthsAvailability(this Dictionary<AgreementTypeRangeDto, bool> dto)
        {
            // The keys are converted by a plain enum cast, so each key keeps its numeric value
            // across the two enums. A null dictionary stays null rather than becoming empty, so
            // callers must check for null.
            return dto == null ? null : dto.ToDictionary(kdv => (AgreementTypeRange)kdv.Key, kdv => kdv.Value);
        }

        /// <summary>
        /// MaximumTerm is read from the DTO's MaxiumumTerm property. ProductVariantType is derived
        /// from the id, so id 4 gives PrivateOffice. Pricing is always a list, empty when the DTO
        /// has none, while Options stays null when the DTO has none.
        /// </summary>
        public static ProductPlan ToProductPlan(
            this ProductPlanDetailsDto dto)
        {
            return dto == null ? null : new ProductPlan
            {
                MaximumTerm = dto.MaxiumumTerm,
                MinimumTerm = dto.MinimumTerm,
                ProductVariantId = dto.ProductVariantId,
                ProductVariantType = ToProductVariantType(dto.ProductVariantId),
                ImageUrl = dto.ImageUrl,
                AgreementType = (global::GalroNex.Pantheon.Models.Models.Products.AgreementTypeRange)dto.AgreementType,
                Content = ToProductPlanContent(dto.ProductVariantContent),
                Pricing = ToProductPlanPricingList(dto.ProductVariantPricings).ToList(),
                Options = dto.Options?.Select(ToProductPlanOption).ToList()
            };
        }

        /// <summary>
        /// Prices is always a list, even when the DTO sends no prices. A null entry in the DTO list
        /// becomes a null entry here through ToProductPlanPricing.
        /// </summary>
        public static ProductPlanOption ToProductPlanOption(
            this ProductPlanOptionDto dto)
        {
            return dto == null ? null : new ProductPlanOption
            {
                ProductVariantId = dto.ProductVariantId,
                AgreementType = (global::GalroNex.Pantheon.Models.Models.Products.AgreementTypeRange)dto.AgreementType,
                Prices = ToProductPlanPricingList(dto.Prices).ToList()
            };
        }

        /// <summary>
        /// Calling ToList on the features runs the lazy feature mapping at once. Any exception from
        /// decoding a feature's icon code therefore surfaces during this call, not later.
        /// </summary>
        public static ProductPlanContent ToProductPlanContent(
            this ProductPlanContentDto dto)
        {
            return dto == null ? null : new ProductPlanContent
            {
                Name = dto.Name,
                Subtitle = dto.Subtitle,
                Description = dto.Description,
                IconCode = ConvertCharCodeToString(dto.IconCode),
                IconName = dto.IconName,
                Features = ToProductPlanFeatures(dto.ProductVariantFeatures).ToList()
            };
        }

        /// <summary>
        /// Each element must be non-null, because the lambda reads its members directly without a
        /// check. Icon codes are decoded as the sequence is enumerated.
        /// </summary>
        public static IEnumerable<ProductPlanFeature> ToProductPlanFeatures(
            this IEnumerable<ProductPlanFeatureDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<ProductPlanFeature>() : dtos.Select(dto => new ProductPlanFeature
            {
                Description = dto.Description,
                IconCode = ConvertCharCodeToString(dto.IconCode),
                IconName = dto.IconName,
                ExplanationRequired = dto.ExplanationRequired
            });
        }

        /// <summary>
        /// Null entries are passed to ToProductPlanPricing, which returns null for them, so the
        /// result keeps the same count and order as the input.
        /// </summary>
        public static IEnumerable<ProductPlanPricing> ToProductPlanPricingList(
            this IEnumerable<ProductPlanPricingDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<ProductPlanPricing>() : dtos.Select(ToProductPlanPricing);
        }

        public static ProductPlanPricing ToProductPlanPricing(
            this ProductPlanPricingDto dto)
        {
            // A missing ProductUsageDays becomes 0 and a missing IsDisabled becomes false, so
            // consumers never see null for these two values. IsCurrentPrice is copied as it is.
            return dto == null ? null : new ProductPlanPricing
            {
                ProductUsageDays = dto.ProductUsageDays ?? 0,
                Price = dto.Price.ToPrice(),
                PromoOffer = dto.PromoOffer,
                IsDisabled = dto.IsDisabled ?? false,
                Id = dto.Id,
                IsCurrentPrice = dto.IsCurrentPrice
            };
        }

        /// <summary>
        /// ProductType is a numeric cast from the DTO enum. Agreements is assigned a lazy sequence,
        /// so every enumeration builds new PlanAgreement objects.
        /// </summary>
        public static PlanAgreements ToPlanAgreements(
            this PlanAgreementsDto dto)
        {
            return dto == null ? null : new PlanAgreements
            {
                CentreNumber = dto.CentreNumber,
                ProductType = (global::GalroNex.Pantheon.Models.Models.Common.ProductType)dto.ProductType,
                ProductVariantId = dto.ProductVariantId,
                ProductUsageDays = dto.ProductUsageDays,
                DefaultStartDate = dto.DefaultStartDate,
                MinimumStartDate = dto.MinimumStartDate,
                MaximumStartDate = dto.MaximumStartDate,
                Agreements = dto.ProductVariantAgreements.ToAgreements(),
                CustomStartDate = dto.CustomStartDate
            };
        }

        public static IEnumerable<PlanAgreement> ToAgreements(this IEnumerable<PlanAgreementDto> dtos)
        {
            // A null AgreementType stays null. Any other value is cast by number, so a DTO value
            // of Plan6 becomes the model member with the same number. The cast does not check that
            // the value is defined in the model enum, unlike the switch in
            // ToAgreementTypeRangeDto.
            return dtos == null ? Enumerable.Empty<PlanAgreement>() : dtos.Select(dto => new PlanAgreement
            {
                MinimumTerm = dto.MinimumTerm,
                MaximumTerm = dto.MaximumTerm,
                AgreementType = dto.AgreementType.HasValue
                    ? (AgreementTypeRange)dto.AgreementType
                    : (AgreementTypeRange?)null
            });
        }       

        /// <summary>
        /// Each of the four price fields is converted separately with ToPrice. LineItems is left as
        /// the lazy sequence from ToLineItems.
        /// </summary>
        public static PlanPrice ToPlanPricing(
            this PlanPriceDto dto)
        {
            return dto == null ? null : new PlanPrice
            {
                CentreNumber = dto.CentreNumber,
                ProductType = (global::GalroNex.Pantheon.Models.Models.Common.ProductType)dto.ProductType,
                ProductVariantId = dto.ProductVariantId,
                InitialTotalPrice = dto.InitialTotalPrice.ToPrice(),
                InitialTotalLocalPrice = dto.InitialTotalLocalPrice.ToPrice(),
                Price = dto.Price.ToPrice(),
                LocalPrice = dto.LocalPrice.ToPrice(),
                LineItems = dto.LineItems.ToLineItems(),
                RenewDate = dto.RenewDate
            };
        }

        public static IEnumerable<ProductPriceLineItem> ToLineItems(
            this IEnumerable<ProductPriceLineItemDto> dtos)
        {
            // Null entries become null line items through ToProductPriceLineItem, so element
            // positions line up with the DTO list.
            return dtos == null
                ? Enumerable.Empty<ProductPriceLineItem>()
                : dtos.Select(ToProductPriceLineItem);
        }

        public static ProductPriceLineItem ToProductPriceLineItem(
            this ProductPriceLineItemDto dto)
        {
            // Type is a plain numeric cast into LineItemPriceType, with no check that the value is
            // defined.
            return dto == null ? null : new ProductPriceLineItem
            {
                StartDate = dto.StartDate,
                EndDate = dto.EndDate,
                Type = (global::GalroNex.Pantheon.Models.Models.Products.LineItemPriceType)dto.Type,
                Price = dto.Price.ToPrice(),
                LocalPrice = dto.LocalPrice.ToPrice()
            };
        }

        public static IEnumerable<ProductsBenefitsCategory> ToProductsBenefitsCategories(
            this IEnumerable<ProductsBenefitsCategoryDto> dtos)
        {
            // Benefits holds the lazy sequence from ToProductsBenefits without ToList, so each
            // enumeration builds the benefit objects again.
            return dtos == null
                ? Enumerable.Empty<ProductsBenefitsCategory>()
                : dtos.Select(dto => new ProductsBenefitsCategory
                {
                    Description = dto.Description,
                    Benefits = ToProductsBenefits(dto.Benefits)
                });
        }

        public static IEnumerable<ProductsBenefits> ToProductsBenefits(
            this IEnumerable<ProductsBenefitsDto> dtos)
        {
            // Each entry of Values becomes a FeatureAvailability whose key is its Id and whose
            // value is its IsAvailable flag; an entry with key "wifi" and value true gives Id
            // "wifi" and IsAvailable true. Values must be non-null, and it is built into a list at
            // once, unlike the outer sequence.
            return dtos == null
                ? Enumerable.Empty<ProductsBenefits>()
                : dtos.Select(dto => new ProductsBenefits
                {
                    Title = dto.Title,
                    SubTitle = dto.Subtitle,
                    Values = dto.Values.Select(kdv => new FeatureAvailability
                    {
                        Id = kdv.Key,
                        IsAvailable = kdv.Value
                    }).ToList()
                });
        }

        public static ProductAvailability ToProductAvailability(
            this ProductAvailabilityDto productAvailabilityDto)
        {
            // Only the centre number and the provisional flag are copied.
            return productAvailabilityDto == null ? null : new ProductAvailability
            {
                CentreNumber = productAvailabilityDto.CentreNumber,
                IsProvisional = productAvailabilityDto.IsProvisional
            };
        }

        /// <summary>
        /// This maps by member name rather than by number, so the model enum and the DTO enum do
        /// not need matching numeric values. ProductType.None maps to the DTO member Non.
        /// </summary>
        public static ProductTypeDto ToProductTypeDto(
            this ProductType productType)
        {
            // A ProductType with no case here throws ArgumentOutOfRangeException. Adding a member
            // to the model enum therefore needs a matching arm here before that value can be sent.
            return productType switch
            {
                ProductType.BusinessAddress => ProductTypeDto.BusinessAddress,
                ProductType.EnhancedDesk => ProductTypeDto.EnhancedDesk,
                ProductType.FlexiDesk => ProductTypeDto.FlexiDesk,
                ProductType.PrivateBridge => ProductTypeDto.PrivateBridge,
                ProductType.PrivateMeetingRoom => ProductTypeDto.PrivateMeetingRoom,
                ProductType.PrivateOffice => ProductTypeDto.PrivateOffice,
                ProductType.Room => ProductTypeDto.Room,
                ProductType.VirtualOffice => ProductTypeDto.VirtualOffice,
                ProductType.Warehouse => ProductTypeDto.Warehouse,
                ProductType.None => ProductTypeDto.Non,
                ProductType.Office => ProductTypeDto.Office,
                ProductType.TrainingRoom => ProductTypeDto.TrainingRoom,
                ProductType.MeetingRoom => ProductTypeDto.MeetingRoom,
                ProductType.CoWorkingDesk => ProductTypeDto.CoWorkingDesk,
                ProductType.Parking => ProductTypeDto.Parking,
                ProductType.DayOffice => ProductTypeDto.DayOffice,
                ProductType.DayCampus => ProductTypeDto.DayCampus,
                ProductType.Membership => ProductTypeDto.Membership,
                _ => throw new ArgumentOutOfRangeException($"Unmapped GalroNex.Pantheon.Models.Models.Common.ProductType for value '{productType}'")
            };
        }

        /// <summary>
        /// Like ToProductTypeDto, this maps by member name. The request mappers below use a plain
        /// numeric cast for the same kind of conversion, and that cast never throws.
        /// </summary>
        public static AgreementTypeRangeDto? ToAgreementTypeRangeDto(
           this AgreementTypeRange? productType)
        {
            // A null range passes through as null. A non-null value without an arm throws, so a
            // new AgreementTypeRange member needs an entry here too.
            return productType switch
            {
                null => null,
                AgreementTypeRange.Rolling => AgreementTypeRangeDto.Rolling,
                AgreementTypeRange.Plan6 => AgreementTypeRangeDto.Plan6,
                AgreementTypeRange.Plan12 => AgreementTypeRangeDto.Plan12,
                AgreementTypeRange.Plan24 => AgreementTypeRangeDto.Plan24,
                _ => throw new ArgumentOutOfRangeException($"Unmapped GalroNex.Pantheon.Models.Models.Products.AgreementTypeRange for value '{productType}'")
            };
        }

        /// <summary>
        /// Decodes the icon codes of plan content and of features. The result is a string holding
        /// one code point, not the code as written.
        /// </summary>
        private static string ConvertCharCodeToString(
            string charCode)
        {
            // Only null gives a null result. An empty string reaches Substring(1), which throws
            // ArgumentOutOfRangeException.
            if (charCode != null)
            {
                // Drops the first character and reads the rest as a hexadecimal code point, so
                // "xF0A1" becomes 0xF0A1. A string of one character leaves nothing to parse and
                // int.Parse throws FormatException, as it also does for non-hex digits.
                var convertedCharCode = int.Parse(charCode.Substring(1),
                    System.Globalization.NumberStyles.HexNumber);
                // ConvertFromUtf32 throws ArgumentOutOfRangeException for values above 0x10FFFF or
                // in the surrogate range 0xD800–0xDFFF. Code points above 0xFFFF come back as a
                // two-char surrogate pair, so the result is not always one char long.
                return char.ConvertFromUtf32(convertedCharCode);
            }

            return null;
        }

        /// <summary>
        /// StartDate.Date drops the time of day, so a start at 14:30 is sent as midnight of the
        /// same day. AgreementType is cast by number, so no value makes this method throw.
        /// </summary>
        public static ProductPlanPricingRequestDto ToProductPlanPricingRequest(
            this ProductPlanPricingRequest model)
        {
            // The model is not null-checked, so passing a null model throws
            // NullReferenceException.
            return new ProductPlanPricingRequestDto
            {
                StartDate = model.StartDate.Date,
                CentreNumber = model.CentreNumber,
                IsBusinessContinuity = model.IsBusinessContinuity,
                AgreementType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Products.AgreementTypeRangeDto)model.AgreementType,
                ProductUsageDays = model.ProductUsageDays
            };
        }

        /// <summary>
        /// ToProductPlan calls this to derive a plan's variant type from its id; for example, id 16
        /// gives AdditionalDesk and id 15003 gives DoubleBridge.
        /// </summary>
        public static ProductVariantType ToProductVariantType(
            this int productVariantId)
        {
            // Only these seven variant ids are recognised. Any other id, including zero or a
            // negative one, maps to Undefined instead of throwing, so a new variant from the
            // service still maps but without a specific type.
            return productVariantId switch
            {
                1 => ProductVariantType.EnhancedDesk,
                4 => ProductVariantType.PrivateOffice,
                8 => ProductVariantType.Room,
                16 => ProductVariantType.AdditionalDesk,
                15002 => ProductVariantType.PrivateBridge,
                15003 => ProductVariantType.DoubleBridge,
                15004 => ProductVariantType.DirectBridge,
                _ => ProductVariantType.Undefined
            };
        }

        /// <summary>
        /// Unlike the mappers for incoming data, this method does not accept a null request.
        /// </summary>
        public static ConfirmAmendRequestDto ToConfirmAmendRequestDto(this ConfirmAmendRequest request) =>
            new ConfirmAmendRequestDto
            {
                AgreementType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Products.AgreementTypeRangeDto)request.AgreementType,
                CentreNumber = request.CentreNumber,
                ProductUsageDays = request.ProductUsageDays,
                ProductVariantId = request.ProductVariantId
            };
    }
}
