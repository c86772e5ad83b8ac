/*
 * Invoice settings for a product type across one or more financial accounts: format, language,
 * delivery method, split invoicing with per-group PO numbers, and frequency.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences
{
    public sealed class InvoicePreferenceDto
    {
        public List<string> FinancialAccountId { get; set; }

        public int ProductTypeId { get; set; }

        /// <summary>
        /// Like the other three enums here, written to JSON as its member name rather than its
        /// numeric value.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public InvoiceFormatDto InvoiceFormatId { get; set; }

        public int InvoiceLanguageId { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public InvoiceMethodDto InvoiceMethodId { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public SplitInvoicingTypeDto SplitInvoicingTypeId { get; set; }

        public List<InvoiceSplitPoNumberDto> PoNumbers { get; set; }

        public int? InvoiceFrequency { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public InvoiceFrequencyVisibilityDto InvoiceFrequencyVisibility { get; set; }
    }
}
