/*
 * Asks for payment methods of one list type across a collection of centre numbers.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class GetPaymentMethodsRequest
    {
        public PaymentMethodsListType ListType { get; set; }

        public IEnumerable<int> CentreNumbers { get; set; }
    }
}
