/*
 * Describes one centre's default payment setup: its centre numbers, name, country, account,
 * financial account, customer type, payment provider and default payment method.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class CentreDefaultPaymentMetodsDto
    {
        public IEnumerable<string> CentreNumber { get; set; }

        public string CentreName { get; set; }

        public bool? IsOpsCentre { get; set; }

        public string CountryIsoCode { get; set; }

        public string CountryName { get; set; }

        public AccountDto Account { get; set; }

        public string FinancialAccountId { get; set; }

        public int? CustomerTypeId { get; set; }

        /// <summary>
        /// Not nullable, unlike the provider id elsewhere, so a missing JSON value leaves it at 0.
        /// </summary>
        public int PaymentProviderId { get; set; }

        /// <summary>
        /// Read and written under the JSON key defaultPaymentMethod, so the wire name differs from
        /// the property name.
        /// </summary>
        [JsonProperty("defaultPaymentMethod")]
        public PaymentMethodValueDto DefaultPaymentMethodDto { get; set; }
    }
}
