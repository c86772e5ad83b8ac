/*
 * Gives a country's direct debit field rules by ISO code: which fields are mandatory, whether IBAN
 * is supported, and whether validation should run.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitFieldsDto
    {
        public string CountryIsoCode { get; set; }

        public ICollection<DirectDebitFieldDto> FieldRules { get; set; }

        /// <summary>
        /// When true, the collected rules allow either an account number or an IBAN rather than
        /// both.
        /// </summary>
        public bool AllowEitherAccountOrIban { get; set; }

        public bool IsIbanSupported { get; set; }

        public ICollection<string> MandatoryFields { get; set; }

        public bool ShouldValidate { get; set; }
    }
}
