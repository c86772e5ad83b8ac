/*
 * Request body pairing a collection of centre numbers with the payment method to set as their
 * default.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class SetDefaultCentresPaymentMethodRequest
    {
        public IEnumerable<string> CentreNumber { get; set; }

        public PaymentMethod DefaultPaymentMethod { get; set; }
    }
}
