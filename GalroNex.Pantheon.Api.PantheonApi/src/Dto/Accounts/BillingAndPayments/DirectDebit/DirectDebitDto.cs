/*
 * Describes one direct debit mandate on an account, with its bank details and pending state, and
 * renames two properties for JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitDto
    {
        public string Id { get; set; }

        public string AccountId { get; set; }

        public string BankName { get; set; }

        public string BankAccountName { get; set; }

        public string BankAccountNumber { get; set; }

        /// <summary>
        /// The JSON key is "mandateDate", not "createDate"; the value is nullable, so a missing
        /// date stays null.
        /// </summary>
        [JsonProperty("mandateDate")]
        public DateTime? CreateDate { get; set; }

        public bool IsPending { get; set; }

        /// <summary>
        /// The value is serialized under "directDebitType" as the enum member's name rather than
        /// its number. It stays null when no category is set.
        /// </summary>
        [JsonProperty("directDebitType"), JsonConverter(typeof(StringEnumConverter))]
        public DirectDebitCategoryDto? DirectDebitCategoryDto { get; set; }

        public string Iban { get; set; }

        public string SwiftCode { get; set; }

        public string BankSortCode { get; set; }
    }
}
