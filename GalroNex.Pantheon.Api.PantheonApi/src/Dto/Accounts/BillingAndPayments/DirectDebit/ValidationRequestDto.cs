/*
 * Validation request built from FieldDto entries, with a PaymentOrigin added to the country and
 * the validation type. ValidationType is a free string, so nothing here limits its values.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebitAndRetainers;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class ValidationRequestDto
    {

        public string CountryIsoCode { get; set; }

        public IEnumerable<FieldDto> Fields { get; set; }

        public string PaymentOrigin { get; set; }

        public string ValidationType { get; set; }

    }
}
