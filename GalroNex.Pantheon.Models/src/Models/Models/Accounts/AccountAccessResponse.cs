/*
 * Returns the contact id produced by an account access call.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public sealed class AccountAccessResponse
    {
        public string ContactId { get; set; }
    }
}
