/*
 * Asks to join an account by a reference number of a given type, with a redirect URI.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public sealed class JoinAccountRequest
    {
        public string ReferenceNumber { get; set; }
        public Accounts.AccountAccessRequestReferenceType ReferenceType { get; set; }
        public string RedirectUri { get; set; }
    }
}
