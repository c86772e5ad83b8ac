/*
 * Plain result of creating an Hcc session: its URL, session id, merchant reference and transaction
 * id.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class HccSession
    {
        public string HccUrl { get; set; }

        public string SessionId { get; set; }

        public string MerchantReference { get; set; }

        public int TransactionId { get; set; }
    }
}
