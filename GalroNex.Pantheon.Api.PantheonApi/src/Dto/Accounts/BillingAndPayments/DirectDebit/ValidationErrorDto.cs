/*
 * Pairs an optional numeric code with a message for one validation failure.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class ValidationErrorDto
    {

        /// <summary>
        /// Nullable, so an error can carry a message with no code.
        /// </summary>
        public Int32? Code { get; set; }

        public String Message { get; set; }

    }
}
