/*
 * Reports whether a payment method can be deleted, alongside the status of each delete operation.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class RemovePaymentMethodResponseDto
    {
        public bool CanDelete { get; set; }

        public IEnumerable<DeletePaymentMethodOperationStatusDto> OperationStatus { get; set; }
    }
}
