/*
 * Carries one direct debit mandate's bank and signatory details as a JSON data object with no
 * behaviour of its own. Most properties have explicit camelCase JSON names and are left out of the
 * output when null. The request types in this namespace embed it as their DirectDebit property.
 * Nullable Int32 and DateTime let a missing id or date stay null rather than becoming zero or
 * DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebitAndRetainers;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{

    public sealed class DirectDebitMandateDto
    {

        /// <summary>
        /// Null means there is no id yet; NullValueHandling.Ignore then drops the key from the JSON
        /// rather than writing null.
        /// </summary>
        [JsonProperty("directDebitMandateId", NullValueHandling = NullValueHandling.Ignore)]
        public Int32? DirectDebitMandateId { get; set; }

        [JsonProperty("customerName", NullValueHandling = NullValueHandling.Ignore)]
        public String CustomerName { get; set; }

        [JsonProperty("mandateDate", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? MandateDate { get; set; }

        [JsonProperty("bankSortCode", NullValueHandling = NullValueHandling.Ignore)]
        public String BankSortCode { get; set; }

        /// <summary>
        /// Unlike its neighbours this has no JsonProperty attribute, so its JSON name follows the
        /// serializer's naming rules, "BankCode" by default, and null is written unless the
        /// settings say otherwise.
        /// </summary>
        public String BankCode { get; set; }

        [JsonProperty("bankName", NullValueHandling = NullValueHandling.Ignore)]
        public String BankName { get; set; }

        [JsonProperty("bankAccountNumber", NullValueHandling = NullValueHandling.Ignore)]
        public String BankAccountNumber { get; set; }

        [JsonProperty("bankAccountName", NullValueHandling = NullValueHandling.Ignore)]
        public String BankAccountName { get; set; }

        [JsonProperty("bankBranchCode", NullValueHandling = NullValueHandling.Ignore)]
        public String BankBranchCode { get; set; }

        [JsonProperty("iban", NullValueHandling = NullValueHandling.Ignore)]
        public String Iban { get; set; }

        [JsonProperty("swiftCode", NullValueHandling = NullValueHandling.Ignore)]
        public String SwiftCode { get; set; }

        [JsonProperty("mandateReference", NullValueHandling = NullValueHandling.Ignore)]
        public String MandateReference { get; set; }

        [JsonProperty("nameOfPersonSigning", NullValueHandling = NullValueHandling.Ignore)]
        public String NameOfPersonSigning { get; set; }

        [JsonProperty("positionOfPersonSigning", NullValueHandling = NullValueHandling.Ignore)]
        public String PositionOfPersonSigning { get; set; }

        [JsonProperty("paymentStartDate", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? PaymentStartDate { get; set; }

        /// <summary>
        /// As a non-nullable bool it is always serialized; when incoming JSON omits the key,
        /// deserialization keeps the initializer's true.
        /// </summary>
        [JsonProperty("isPaperless")]
        public bool IsPaperless { get; set; } = true;

    }
}
