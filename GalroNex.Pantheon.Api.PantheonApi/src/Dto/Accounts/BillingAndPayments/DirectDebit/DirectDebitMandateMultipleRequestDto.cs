/*
 * Bundles one mandate with the accounts it should apply to, so that a single request covers
 * several accounts in one country.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitMandateMultipleRequestDto
    {

        public IEnumerable<DirectDebitMultipleAccountDto> Accounts { get; set; }

        public string CountryIsoCode { get; set; }

        /// <summary>
        /// StringEnumConverter writes the enum as its member name instead of its number, and reads
        /// names back.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public DirectDebitTypeDto DirectDebitType { get; set; }

        public DirectDebitMandateDto DirectDebit { get; set; }

    }
}
