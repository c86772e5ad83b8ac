/*
 * Maps invoice preference data between API DTOs and domain models. When reading, a centre
 * preference DTO is copied field by field and its nested list goes to the list mapper. That mapper
 * converts each entry with the single-preference mapper, which in turn converts its PO numbers.
 * When writing back, the single-preference and PO number mappers run the same steps in reverse.
 * Fields cast to an enum are converted by numeric value in both directions, so a value round-trips
 * unchanged as long as each pair of enums agrees.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    using System.Collections.Generic;
    using System.Linq;

    public static class InvoicePreferencesMapper
    {
        /// <summary>
        /// Null gives null. A null preference list inside a non-null DTO becomes an empty list
        /// through the list mapper rather than staying null.
        /// </summary>
        public static CentreInvoicePreference ToCentreInvoicePreference(this CentreInvoicePreferenceDto dto)
        {
            return dto is null
                ? null
                : new CentreInvoicePreference
                {
                    CentreName = dto.CentreName,
                    CentreNumber = dto.CentreNumber,
                    CountryIsoCode = dto.CountryIsoCode,
                    InvoicePreferences = dto.InvoicePreferences.ToInvoicePreferences(),
                    IsOpsCentre = dto.IsOpsCentre,
                };
        }

        /// <summary>
        /// PoNumbers has no null check here, so a null list makes Select throw
        /// ArgumentNullException. Null entries inside it become null elements through ToPoNumber.
        /// The enum casts do not check that the value is defined in the target enum.
        /// </summary>
        public static InvoicePreference ToInvoicePreference(this InvoicePreferenceDto dto)
        {
            return dto is null
                ? null
                : new InvoicePreference
                {
                    FinancialAccountId = dto.FinancialAccountId,
                    InvoiceFormatId = (global::GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences.InvoiceFormat)dto.InvoiceFormatId,
                    InvoiceFrequency = dto.InvoiceFrequency,
                    InvoiceFrequencyVisibility = (global::GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences.InvoiceFrequencyVisibility)dto.InvoiceFrequencyVisibility,
                    InvoiceLanguageId = dto.InvoiceLanguageId,
                    InvoiceMethodId = (global::GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences.InvoiceMethod)dto.InvoiceMethodId,
                    PoNumbers = dto.PoNumbers.Select(a => a.ToPoNumber()).ToList(),
                    ProductTypeId = dto.ProductTypeId,
                    SplitInvoicingTypeId = (global::GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences.SplitInvoicingType)dto.SplitInvoicingTypeId,
                };
        }

        /// <summary>
        /// Null input gives an empty list. A null element maps to a null element, because the
        /// single-item mapper returns null for null.
        /// </summary>
        public static List<InvoicePreference> ToInvoicePreferences(this IEnumerable<InvoicePreferenceDto> dto)
        {
            return dto is null
                ? new List<InvoicePreference>()
                : dto.Select(invoicePreferenceDto => invoicePreferenceDto.ToInvoicePreference()).ToList();
        }

        public static IEnumerable<CentreInvoicePreference> ToCentreInvoicePreferences(
            this IEnumerable<CentreInvoicePreferenceDto> dto)
        {
            // Unlike the list mapper, this result stays lazy: nothing is converted until it is
            // enumerated. Each enumeration builds new CentreInvoicePreference objects, so
            // enumerating twice gives different instances.
            return dto is null
                ? Enumerable.Empty<CentreInvoicePreference>()
                : dto.Select(x => x.ToCentreInvoicePreference());
        }

        public static InvoiceSplitPoNumber ToPoNumber(this InvoiceSplitPoNumberDto poNumberDto)
        {
            return poNumberDto is null
                ? null
                : new InvoiceSplitPoNumber
                {
                    GroupId = poNumberDto.GroupId,
                    PoNumber = poNumberDto.PoNumber,
                };
        }

        /// <summary>
        /// Reverses the domain mapping above, with the same numeric enum casts and the same need
        /// for PoNumbers to be non-null.
        /// </summary>
        public static InvoicePreferenceDto ToInvoicePreferenceDto(this InvoicePreference invoicePreference)
        {
            return invoicePreference is null
                ? null
                : new InvoicePreferenceDto
                {
                    FinancialAccountId = invoicePreference.FinancialAccountId,
                    InvoiceFormatId = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences.InvoiceFormatDto)invoicePreference.InvoiceFormatId,
                    InvoiceFrequency = invoicePreference.InvoiceFrequency,
                    InvoiceFrequencyVisibility = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences.InvoiceFrequencyVisibilityDto)invoicePreference.InvoiceFrequencyVisibility,
                    InvoiceLanguageId = invoicePreference.InvoiceLanguageId,
                    InvoiceMethodId = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences.InvoiceMethodDto)invoicePreference.InvoiceMethodId,
                    PoNumbers = invoicePreference.PoNumbers.Select(a => a.ToPoNumbersDto()).ToList(),
                    ProductTypeId = invoicePreference.ProductTypeId,
                    SplitInvoicingTypeId = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences.SplitInvoicingTypeDto)invoicePreference.SplitInvoicingTypeId,
                };
        }

        public static InvoiceSplitPoNumberDto ToPoNumbersDto(this InvoiceSplitPoNumber poNumber)
        {
            return poNumber is null
                ? null
                : new InvoiceSplitPoNumberDto
                {
                    GroupId = poNumber.GroupId,
                    PoNumber = poNumber.PoNumber,
                };
        }
    }
}
