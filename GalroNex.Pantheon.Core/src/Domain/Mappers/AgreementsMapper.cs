/*
 * Converts between the API transfer objects for products, agreements, terminations, prices and
 * currencies and the app's model types, in both directions where a pair exists. Each mapper
 * returns null on null input, or an empty collection for the list mappers, and otherwise copies
 * fields one for one. Nested objects are handed to sibling mappers here or to CentreMapper,
 * TransactionsMapper and ProductMapper. ToProduct is the mapper that adds display text: it builds
 * a title, a per-month price string and a list of agreement term lines through ToProductTitle and
 * GetAgreementTerms, which read labels from Translator.Instance and compare dates against the
 * current local date. ToProductDto does not carry those display fields back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;
using Product = GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.Product;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class AgreementsMapper
    {
        /// <summary>
        /// Placed between the translated product type description and the inventory name when
        /// ToProductTitle builds a title.
        /// </summary>
        const string midDotSeparator = "：";
        const string moveText = "Move";
        const string renewalText = "Renewal";

        /// <summary>
        /// Copies the paging, filtering and date-range fields one for one; a null request returns
        /// the type's default value rather than an empty request.
        /// </summary>
        public static ProductDetailsRequestDto ToProductDetailsRequestDto(this ProductDetailsRequest request)
        {
            if (request == null)
            {
                return default;
            }

            return new ProductDetailsRequestDto
            {
                LocationId         = request.LocationId,
                Page               = request.Page,
                PageSize           = request.PageSize,
                ProductTypeId      = request.ProductTypeId,
                IsTerminable       = request.IsTerminable,
                IsActive           = request.IsActive,
                FromDate           = request.FromDate,
                ToDate             = request.ToDate,
            };
        }

        /// <summary>
        /// Flattens the centre into a name, a number and one address string. Every product is then
        /// mapped with the response's own ProductTypeId (0 when absent) and HasRetainer, so all
        /// products in one response share one category and title prefix.
        /// </summary>
        public static ProductResponse ToProductResponse(this ProductResponseDto dto)
        {
            if (dto == null)
                return null;

            var centre = CentreMapper.ToCentre(dto.CenterInfo);
            ProductCentreInfo productCenterResponse = new ProductCentreInfo
            {
                Address    = centre.Address.ToFullAddressString(null),
                Name         = centre.Name,
                CentreNumber = centre.CentreNumber
            };
            
            return new ProductResponse
            {
                AccountId     = dto.AccountId,
                CenterInfo    = productCenterResponse,
                ProductTypeId = dto.ProductTypeId,
                ProductType   = dto.ProductType,
                HasRetainer   = dto.HasRetainer,
                Products      = dto.Products.Select(product => product.ToProduct(dto.ProductTypeId ?? default, dto.HasRetainer)).ToList(),
                TotalCount    = dto.TotalCount
            };
        }
        
        /// <summary>
        /// Works like ToProductResponse, except that products arrive as a page. Page, PageSize,
        /// TotalPages and TotalCount are copied unchanged and only the current page's Results are
        /// converted. The counts therefore describe the whole result set while Results holds just
        /// this page.
        /// </summary>
        public static ProductDetailsResponseWithPagination ToProductDetailsPaginationResponse(this ProductDetailsResponseWithPaginationDto dto)
        {
            if (dto == null)
                return null;

            var centre = CentreMapper.ToCentre(dto.CenterInfo);
            ProductCentreInfo productCenterResponse = new ProductCentreInfo
            {
                Name         = centre.Name,
                CentreNumber = centre.CentreNumber,
                Address      = centre.Address.ToFullAddressString(null)
            };

            return new ProductDetailsResponseWithPagination
            {
                AccountId     = dto.AccountId,
                CenterInfo    = productCenterResponse,
                ProductTypeId = dto.ProductTypeId,
                ProductType   = dto.ProductType,
                HasRetainer   = dto.HasRetainer,
                Products       = new PagedList<Product>
                {
                    Page = dto.Products.Page,
                    PageSize = dto.Products.PageSize,
                    TotalPages = dto.Products.TotalPages,
                    TotalCount = dto.Products.TotalCount,
                    Results = dto.Products.Results.Select(product => product.ToProduct(dto.ProductTypeId ?? default, dto.HasRetainer)).ToList()
                },
            };
        }
        
        /// <summary>
        /// A hot-desking product whose VirtualOfficeTypeId is the group virtual office type gets
        /// its own translated label. Otherwise the title is the translated product type
        /// description, followed by the separator and InventoryName when that name is non-empty. A
        /// null dto takes the description-only path.
        /// </summary>
        static string ToProductTitle(this ProductDto dto, int productType)
        {
            var product = (ProductType) productType;
            
            if (dto is not null && product == ProductType.HotDesking && dto.VirtualOfficeTypeId == (int) VirtualOfficeType.GroupVirtualOffice)
                return Translator.Instance[AgreementsMapperLocalizationKey.GroupHotDesking];

            return string.IsNullOrEmpty(dto?.InventoryName)
                ? Translator.Instance[product.GetDescription()]
                : Translator.Instance[product.GetDescription()] + midDotSeparator + dto.InventoryName;
        }
        
        /// <summary>
        /// productType comes from the caller rather than from dto.ProductTypeId: the response
        /// mappers pass the parent's type and ToProductList passes the product's own. It drives
        /// ProductCategory and the title, while ProductTypeId is still copied from the dto.
        /// </summary>
        public static Product ToProduct(this ProductDto dto, int productType, bool hasRetainer)
        {
            if (dto == null)
                return null;
            
            // PriceInfo becomes one display string: the ex-tax amount formatted with its currency,
            // placed into the XPerY template with the translated per-month word. FullPriceInfo
            // keeps the structured values. PersonalName is an empty name when there is no contact
            // summary.
            return new Product
            {
                ProductCategory = Translator.Instance[((ProductType) productType).GetDescription()],
                ProductName        = dto.ToProductTitle(productType),
                BookingId       = dto.BookingId,
                StartDate       = dto.StartDate,
                EndDate         = dto.EndDate,
                RenewalStartDate = dto.RenewalStartDate,
                RenewalEndDate   = dto.RenewalEndDate,
                PriceInfo       = dto.PriceInfo == null ? null : string.Format(LocalizationKeys.XPerY, dto.PriceInfo.Currency.ToRoundedPriceWithCurrency(dto.PriceInfo.AmountExTax),
                    Translator.Instance[AgreementsMapperLocalizationKey.PerMonth]),
                PersonalName = dto.ContactSummary == null ? new Models.Models.Common.PersonName.PersonalName() : new Models.Models.Common.PersonName.PersonalName(dto.ContactSummary.FirstName, dto.ContactSummary.LastName, LocalizationKeys.No),
                AgreementTerms = dto.GetAgreementTerms(),
                InventoryName = dto.InventoryName,
                IsTerminable = dto.BookingIsTerminable,
                ContactSummary  = dto.ContactSummary?.ToContactSimple(),
                FullPriceInfo = dto.PriceInfo.ToProductPriceInfo(),
                ProductTypeId = dto.ProductTypeId,
                AgreementTypeId = dto.AgreementTypeId,
                IsMonthToMonthAgreement = dto.IsMonthToMonthAgreement,
                HasRetainer = hasRetainer,
                VirtualOfficeTypeId = dto.VirtualOfficeTypeId,
                CentreNumber = dto.CentreNumber,
                IsActive = dto.IsActive,
                VoSale = dto.VoSale.ToBaseServiceSale(),
                VoSaleStatus = dto.VoSaleStatus,
            };
        }

        /// <summary>
        /// Maps back only the stored fields of ToProduct. ProductCategory, ProductName, the
        /// PriceInfo string, AgreementTerms, PersonalName and HasRetainer have no counterpart here.
        /// The DTO's PriceInfo is rebuilt from FullPriceInfo, so mapping the result forward again
        /// recomputes the display values from the copied fields.
        /// </summary>
        public static ProductDto ToProductDto(this Product product)
        {
            if (product == null)
                return null;
            
            return new ProductDto
            {
                BookingId       = product.BookingId,
                BookingIsTerminable = product.IsTerminable,
                InventoryName   = product.InventoryName,
                EndDate         = product.EndDate,
                StartDate       = product.StartDate,
                RenewalEndDate   = product.RenewalEndDate,
                RenewalStartDate = product.RenewalStartDate,
                ContactSummary  = product.ContactSummary?.ToContactSimpleDto(),
                PriceInfo       = product.FullPriceInfo?.ToProductPriceInfoDto(),
                ProductTypeId = product.ProductTypeId,
                AgreementTypeId = product.AgreementTypeId,
                IsMonthToMonthAgreement = product.IsMonthToMonthAgreement,
                VirtualOfficeTypeId = product.VirtualOfficeTypeId,
                CentreNumber = product.CentreNumber,
                IsActive = product.IsActive,
                VoSaleStatus = product.VoSaleStatus,
                VoSale = product.VoSale.ToVoSaleDto()
            };
        }

        /// <summary>
        /// Exit fees are converted one by one with ToExitFee; a null element becomes a null entry
        /// in the list.
        /// </summary>
        public static TerminationEnquiry ToTerminationEnquiry(this TerminationEnquiryDto dto) 
            => dto == null ? null : new TerminationEnquiry   
        {
            Id = dto.Id,
            IsBusinessContinuityAccepted = dto.IsBusinessContinuityAccepted,
            TerminationDate              = dto.TerminationDate,
            TerminationReasonId          = dto.TerminationReasonId,
            ExitFees                     = dto.ExitFees.Select(ToExitFee).ToList()
        };

        /// <summary>
        /// Mirror of ToTerminationEnquiry, with exit fees converted through ToExitFeeDto.
        /// </summary>
        public static TerminationEnquiryDto ToTerminationEnquiryDto(this TerminationEnquiry enquiry)
            => enquiry == null ? null : new TerminationEnquiryDto   
        {
            Id = enquiry.Id,
            IsBusinessContinuityAccepted = enquiry.IsBusinessContinuityAccepted,
            TerminationDate              = enquiry.TerminationDate,
            TerminationReasonId          = enquiry.TerminationReasonId,
            ExitFees                     = enquiry.ExitFees.Select(ToExitFeeDto).ToList()
        };

        /// <summary>
        /// BasePrice goes through TransactionsMapper; the remaining fields are copied as they are.
        /// </summary>
        public static ExitFee ToExitFee(this ExitFeeDto dto) => dto == null ? null : new ExitFee   
        {
            CurrencySymbol   = dto.CurrencySymbol,
            CustomerCanWaive = dto.CustomerCanWaive,
            Name             = dto.Name,
            Reference        = dto.Reference,
            Value            = dto.Value,
            BasePrice        = TransactionsMapper.ToPrice(dto.BasePrice)
        };

        /// <summary>
        /// Mirror of ToExitFee, using TransactionsMapper.ToPriceDto for the base price.
        /// </summary>
        public static ExitFeeDto ToExitFeeDto(this ExitFee fee) => fee == null ? null : new ExitFeeDto   
        {
            CurrencySymbol   = fee.CurrencySymbol,
            CustomerCanWaive = fee.CustomerCanWaive,
            Name             = fee.Name,
            Reference        = fee.Reference,
            Value            = fee.Value,
            BasePrice        = TransactionsMapper.ToPriceDto(fee.BasePrice)
        };

        /// <summary>
        /// Converts the currency DTO to the model currency and formats the amount with it through
        /// ToPriceFormat.
        /// </summary>
        public static string ToRoundedPriceWithCurrency(this CurrencyDto currency, decimal amount) =>
            amount.ToPriceFormat(currency.ToCurrency());

        /// <summary>
        /// Estimates the agreement length in whole months and returns it as a string.
        /// monthDifference counts the calendar months strictly between the two months. extraBit
        /// adds the fraction of the start month left after the start day and the fraction of the
        /// end month up to the end day. Example: start on day 15 of a 31-day month, end on day 14
        /// of a 31-day month twelve months later: 12 - 1 = 11, plus 16/31 + 14/31 ≈ 0.97, which
        /// rounds to 12.
        /// </summary>
        public static string CheckRenewalMonths(DateTime startDate, DateTime endDate)
        {
            int monthDifference = Math.Abs(12 * (startDate.Year - endDate.Year) + startDate.Month - endDate.Month) - 1;

            decimal totalDays = DateTime.DaysInMonth(startDate.Year, startDate.Month);
            decimal totalDaysEndDate = DateTime.DaysInMonth(endDate.Year, endDate.Month);

            var extraBit = ((totalDays - startDate.Day) / totalDays) + (endDate.Day / totalDaysEndDate);

            // Math.Round on a decimal uses banker's rounding, so an exact .5 goes to the even
            // neighbour: 10.5 gives 10 and 11.5 gives 12.
            int difference = (int)Math.Round(monthDifference + extraBit);
            // A negative value can arise only when both dates fall in the same month, because
            // monthDifference is then -1 and is otherwise at least 0. For example, day 28 to day 2
            // of a 30-day month gives -1 + 2/30 + 2/30 ≈ -0.87, which rounds to -1 and is reported
            // as 12.
            if (difference < 0)
            {
                difference = 12;
            }

            return difference.ToString();
        }

        /// <summary>
        /// TerminationEnquiries is left as a lazy Select, so ToTerminationEnquiry runs again,
        /// creating new objects, each time the sequence is enumerated. BasePrice, ProductPlan and
        /// the business-continuity content are delegated to their own mappers.
        /// </summary>
        public static TerminationEnquiryResponse ToTerminationEnquiryResponse(
            this TerminationEnquiryResponseDto dto)
            => dto == null ? null : new TerminationEnquiryResponse   
        {
            CustomerCanWaive = dto.CustomerCanWaive,
            Price            = dto.Price,
            CurrencySymbol   = dto.CurrencySymbol,
            Description      = dto.Description,
            TerminationEnquiries = dto.TerminationEnquiries.Select(t => t.ToTerminationEnquiry()),
            BasePrice = TransactionsMapper.ToPrice(dto.BasePrice),
            ProductPlan = ProductMapper.ToProductPlanResponse(dto.ProductPlanResponse),
            BusinessContinuityUiContent = ToBusinessContinuityUiContent(dto.BusinessContinuityUiContent)
        };

        /// <summary>
        /// Copies the price fields one for one; Currency and Unit stay null when absent and are
        /// otherwise converted with their own mappers.
        /// </summary>
        public static ProductPriceInfo ToProductPriceInfo(this ProductPriceInfoDto dto) => dto == null
            ? null
            : new ProductPriceInfo   
            {
                AmountExTax      = dto.AmountExTax,
                Currency         = dto.Currency?.ToCurrency(),
                InvoiceFrequency = dto.InvoiceFrequency,
                Tax              = dto.Tax,
                TotalDiscount    = dto.TotalDiscount,
                TotalPrice       = dto.TotalPrice,
                Unit             = dto.Unit?.ToIdNamePair(),
                UnitDiscount     = dto.UnitDiscount,
                UnitPrice        = dto.UnitPrice
            };
        
        /// <summary>
        /// Mirror of ToProductPriceInfo; ToProductDto uses it to rebuild the DTO price from
        /// FullPriceInfo.
        /// </summary>
        public static ProductPriceInfoDto ToProductPriceInfoDto(this ProductPriceInfo price) => price == null
            ? null
            : new ProductPriceInfoDto   
            {
                AmountExTax      = price.AmountExTax,
                Currency         = price.Currency?.ToCurrencyDto(),
                InvoiceFrequency = price.InvoiceFrequency,
                Tax              = price.Tax,
                TotalDiscount    = price.TotalDiscount,
                TotalPrice       = price.TotalPrice,
                Unit             = price.Unit?.ToIdNamePairDto(),
                UnitDiscount     = price.UnitDiscount,
                UnitPrice        = price.UnitPrice
            };

        /// <summary>
        /// Used both for structured price info and for formatting the display price string.
        /// </summary>
        public static Currency ToCurrency(this CurrencyDto dto) => dto == null
            ? null
            : new Currency   
            {
                Id                    = dto.Id,
                IsCurrencySymbolFirst = dto.IsCurrencySymbolFirst,
                Name                  = dto.Name,
                Symbol                = dto.Symbol
            };
        
        public static CurrencyDto ToCurrencyDto(this Currency currency) => currency == null
            ? null
            : new CurrencyDto()
            {
                Id                    = currency.Id,
                IsCurrencySymbolFirst = currency.IsCurrencySymbolFirst,
                Name                  = currency.Name,
                Symbol                = currency.Symbol
            };

        /// <summary>
        /// Builds the readable term lines for a product, in display order. The first line is always
        /// the start date, labelled Start when the start is after today and CommenceDate otherwise.
        /// One of four paths then adds further lines: renewal terms, hot desk terms, central terms
        /// or a plain end date.
        /// </summary>
        static List<string> GetAgreementTerms(this ProductDto dto)
        {
            var configType = dto.TermConfigurationType;
            // Colons in the translated label, with or without a trailing space, are stripped
            // because the XColonY template supplies its own separator; a null label stays null
            // through the ?. chain.
            List<string> result = new List<string>
            {
                string.Format(Translator.Instance[LocalizationKeys.XColonY],
                    (dto.StartDate.Date > DateTime.Now.Date
                        ? Translator.Instance[LocalizationKeys.Start]?.Replace(": ", string.Empty).Replace(":", string.Empty)
                        : Translator.Instance[LocalizationKeys.CommenceDate]?.Replace(": ", string.Empty).Replace(":", string.Empty)), dto.StartDate.ToShortDateFormat(Translator.Instance.CurrentCultureInfo))
            };
            
            // The renewal path applies only to a terminable booking that has a renewal start date
            // and is not an internet connection product. It adds the term length and the next
            // renewal date.
            if (dto.BookingIsTerminable && dto.RenewalStartDate.HasValue && dto.ProductTypeId != (int) ProductType.InternetConnection)
            {
                var agreementType = "";
                // A null flag counts as a fixed-term agreement and uses the month count from
                // CheckRenewalMonths; only an explicit true gives the month-to-month text.
                if (dto.IsMonthToMonthAgreement is null or false)
                    agreementType = CheckRenewalMonths(dto.StartDate, dto.EndDate);
                else
                    agreementType = "MonthToMonth";

                // The month count or month-to-month text is substituted into the AgreementYears
                // template under the AgreementTerm key.
                var term = Translator.Instance[LocalizationKeys.AgreementYears];
                term = term.Interpolate(new Dictionary<string, string>
                {
                    [LocalizationKeys.AgreementTerm] = agreementType,
                });
                result.Add(term);

                // RenewalStartDate.Value has a value here because the branch condition checked
                // HasValue.
                var nextRenewalDate = string.Format(Translator.Instance[LocalizationKeys.XColonY], Translator.Instance[LocalizationKeys.RenewalStartDate]?.Replace(": ", string.Empty).Replace(":", string.Empty), dto.RenewalStartDate.Value.ToShortDateFormat(Translator.Instance.CurrentCultureInfo));
                result.Add(nextRenewalDate);
            }
            else
            {
                // Compares status names against the term configuration. If RenewalInfo and
                // TermConfigurationType are both null, both sides are null and compare equal, so
                // the hot desk branch is taken. That branch lists the next membership only when
                // RenewalInfo is present.
                if (dto.RenewalInfo?.InventorySaleRenewalStatusName == configType?.HotDesksStatusEnd)
                {
                    AddHotDesksAgreementTerms(result, dto);
                }
                else if (dto.RenewalInfo?.InventorySaleRenewalStatusName == configType?.CentralStatusEnd)
                {
                    AddCentralAgreementTerms(result, dto);
                }
                else
                {
                    // Fallback: the end date, labelled End when it is after today and ExpiryDate
                    // otherwise.
                    result.Add(string.Format(Translator.Instance[LocalizationKeys.XColonY], dto.EndDate.Date > DateTime.Now.Date ? Translator.Instance[LocalizationKeys.End]?.Replace(": ", string.Empty).Replace(":", string.Empty) : Translator.Instance[LocalizationKeys.ExpiryDate]?.Replace(": ", string.Empty).Replace(":", string.Empty), dto.EndDate.ToShortDateFormat(Translator.Instance.CurrentCultureInfo)));
                }
            }

            return result;
        }

        /// <summary>
        /// The end date is always shown under the hot-desk-ends label, with no distinction between
        /// a future and a past date.
        /// </summary>
        static void AddHotDesksAgreementTerms(List<string> result, ProductDto dto)
        {
            result.Add(string.Format(Translator.Instance[LocalizationKeys.XColonY], Translator.Instance[AgreementsMapperLocalizationKey.HotDeskEnds], dto.EndDate.ToShortDateFormat(Translator.Instance.CurrentCultureInfo)));
            // The next membership is listed only when renewal info is present; callers reach this
            // only through the status-name match above.
            if (dto.RenewalInfo != null && !dto.RenewalInfo.RenewalInventoryName.IsNullOrEmpty())
            {
                result.Add(string.Format(Translator.Instance[LocalizationKeys.XColonY],Translator.Instance[AgreementsMapperLocalizationKey.TheNextMembershipIs], dto.RenewalInfo.RenewalInventoryName));
            }
        }
        
        static void AddCentralAgreementTerms(List<string> result, ProductDto dto)
        {
            // True when EndDate is earlier than tomorrow's midnight, that is, when the agreement
            // ends today or has already ended.
            var isTerminationInitiated = dto.EndDate < DateTime.Today.AddDays(1);
            // When the end is today or already past, the renewal start date is shown instead if
            // one exists; otherwise the end date is shown.
            var date = isTerminationInitiated && dto.RenewalStartDate.HasValue ? dto.RenewalStartDate.Value : dto.EndDate;
            // The label is RenewalStartDate for a date after today and EndDate otherwise.
            result.Add(string.Format(Translator.Instance[LocalizationKeys.XColonY],date > DateTime.Now.Date ? Translator.Instance[LocalizationKeys.RenewalStartDate] : Translator.Instance[AgreementsMapperLocalizationKey.EndDate], date.ToShortDateFormat(Translator.Instance.CurrentCultureInfo)));
            // The next-location line needs a renewal inventory name, an agreement that ends today
            // or has ended, and a product that is not a virtual office.
            if (!dto.RenewalInfo.RenewalInventoryName.IsNullOrEmpty() && isTerminationInitiated && dto.ProductTypeId != (int) ProductType.VirtualOffice)
            {
                result.Add(string.Format(Translator.Instance[LocalizationKeys.XColonY], Translator.Instance[AgreementsMapperLocalizationKey.TheNextLocationIs], dto.RenewalInfo.RenewalInventoryName));
            }
        }

        /// <summary>
        /// Joins the paragraphs into one description, with the PreventBreakingLine value between
        /// each pair.
        /// </summary>
        public static BusinessContinuityUiContent ToBusinessContinuityUiContent(this BusinessContinuityUiContentDto dto) 
        => dto == null ? null : new BusinessContinuityUiContent   
        {
            Title = dto.Title,
            Description = string.Join(LocalizationKeys.PreventBreakingLine, dto.Paragraphs)
        };

        /// <summary>
        /// Unlike the response mappers, each product uses its own ProductTypeId (0 when null) and
        /// HasRetainer is always false. The result is materialized into a list.
        /// </summary>
        public static IEnumerable<Product> ToProductList(this IEnumerable<ProductDto> dtos)
        {
            if (dtos == null)
                return Enumerable.Empty<Product>();

            return dtos.Select(dto => dto.ToProduct(dto.ProductTypeId ?? default, false)).ToList();
        }

        public static BaseServiceSale ToBaseServiceSale(this BaseServiceSaleDto dto)
        {
            if (dto == null)
                return null;

            return new BaseServiceSale
            {
                ServiceId     = dto.ServiceId,
                ServiceSaleId = dto.ServiceSaleId
            };
        }

        /// <summary>
        /// A null list gives an empty list; null elements map to null entries.
        /// </summary>
        public static List<BaseServiceSale> ToSalesList(this List<BaseServiceSaleDto> dtos)
        {
            if (dtos == null)
                return [];

            return dtos.Select(dto => dto.ToBaseServiceSale()).ToList();
        }

        /// <summary>
        /// Mirror of ToBaseServiceSale; ToProductDto uses it for VoSale.
        /// </summary>
        public static BaseServiceSaleDto ToVoSaleDto(this BaseServiceSale dto)
        {
            if (dto == null)
                return null;

            return new BaseServiceSaleDto
            {
                ServiceSaleId = dto.ServiceSaleId,
                ServiceId     = dto.ServiceId
            };
        }
    }
}
