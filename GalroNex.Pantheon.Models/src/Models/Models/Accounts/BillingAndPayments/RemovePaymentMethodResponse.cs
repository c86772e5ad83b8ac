/*
 * Reports whether a payment method can be deleted, together with a list of per-operation statuses.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class RemovePaymentMethodResponse
    {
        public bool CanDelete { get; set; }

        public List<DeletePaymentMethodOperationStatus> OperationStatus { get; set; }
    }
}
