/*
 * Requests payment of invoices named by InvoiceIds or by InvoiceNumbers, optionally scoped by
 * CentreNumber. It takes an existing card id or new card details, and no rule here says which
 * fields must be present.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public sealed class PayInvoicesRequestDto
    {
        public IEnumerable<int> InvoiceIds  { get; set; }
        
        public int? PaymentCardId { get; set; }

        public IEnumerable<string> InvoiceNumbers { get; set; }

        public int? CentreNumber { get; set; }
        
        public InvoiceCreateCardRequestDto NewPaymentCard { get; set; }
        
        public NotificationUrlsDto NotificationUrls { get; set; }
    }
}
