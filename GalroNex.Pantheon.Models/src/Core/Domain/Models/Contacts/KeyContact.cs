/*
 * Pairs a contact identifier with the role type it holds.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Contacts
{
    public class KeyContact
    {
        public string ContactId { get; set; }
        public ContactRoleType ContactRoleId { get; set; }
    }
}
