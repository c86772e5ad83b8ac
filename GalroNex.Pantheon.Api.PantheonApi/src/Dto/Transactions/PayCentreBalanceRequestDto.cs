/*
 * Requests payment of a centre's balance. The card can be an existing PaymentCardId or a
 * NewPaymentCard, and nothing here stops both or neither from being set.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public sealed class PayCentreBalanceRequestDto
    {
        public int  CentreNumber { get; set; }

        public int? PaymentCardId { get; set; }

        public int FinancialAccountId { get; set; }
        
        public InvoiceCreateCardRequestDto NewPaymentCard { get; set; }

        public NotificationUrlsDto NotificationUrls { get; set; }
    }
}
