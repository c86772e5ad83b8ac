/*
 * Result of creating an Hcc session: the URL to open, the session id, a merchant reference and the
 * transaction id.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class HccSessionDto
    {
        public string HccUrl { get; set; }

        public string SessionId { get; set; }

        public string MerchantReference { get; set; }

        public int TransactionId { get; set; }
    }
}
