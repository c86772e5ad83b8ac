/*
 * Pairs an optional response code with a transaction status; only ResponseCode is declared
 * nullable.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public sealed class TransactionDetailsResponseDto
    {
        public PaymentResponseCodeDto? ResponseCode { get; set; }

        public PaymentTransactionStatusDto Status { get; set; }
    }
}
