/*
 * Returns the ids of a newly created account and its contact.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public sealed class CreateAccountResponse
    {
        public string AccountId { get; set; }
        public string ContactId { get; set; }
    }
}
