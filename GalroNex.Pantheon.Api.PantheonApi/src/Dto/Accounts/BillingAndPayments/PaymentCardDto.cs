/*
 * Describes one stored payment card as exchanged in JSON: its id and card type, expiry, last four
 * digits, email and holder, primary, company, default and expired flags, the centres it may be
 * used at, billing address, provider and whether it can be edited.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class PaymentCardDto
    {
        public string Id { get; set; }

        public int CardTypeId { get; set; }

        public string CardTypeName { get; set; }

        public DateTime? CardExpire { get; set; }

        public string CardNumberLast4 { get; set; }

        public string CardEmail { get; set; }

        public string CardHolder { get; set; }

        public DateTime? CreateDate { get; set; }

        public bool IsPrimary { get; set; }

        public bool IsCompanyCard { get; set; }

        public bool IsDefault { get; set; }

        public IEnumerable<string> AvailableCentreNumbers { get; set; }

        public bool IsExpired { get; set; }

        /// <summary>
        /// Uses the JSON key cardBillingAddress, the same name the edit request gives its billing
        /// property.
        /// </summary>
        [JsonProperty("cardBillingAddress")]
        public CardBillingAddressInfoDto BillingAddress { get; set; }

        public int? PaymentProviderId { get; set; }

        public bool CanEdit { get; set; }

        /// <summary>
        /// JSON key isSingleUseCard matches the flag name in the session request.
        /// </summary>
        [JsonProperty("isSingleUseCard")]
        public bool IsSingleUse { get; set; }
    }
}
