/*
 * Validation request that takes DirectDebitFieldDto items; unlike ValidationRequestDto it has no
 * PaymentOrigin.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{

    public sealed class DirectDebitValidationRequestDto
    {

        public string CountryIsoCode { get; set; }

        public IEnumerable<DirectDebitFieldDto> Fields { get; set; }

        public string ValidationType { get; set; }

    }

}
