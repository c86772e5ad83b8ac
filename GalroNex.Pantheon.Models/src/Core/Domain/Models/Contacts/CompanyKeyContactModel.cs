/*
 * Holds one key-contact row for a centre number: the contact and its role, display names and role
 * translation, a default-contacts flag and a message string.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Contacts
{
    public class CompanyKeyContactModel
    {
        public string ContactId { get; set; }
        
        public bool UseDefaultKeyContacts { get; set; }
        public ContactRoleType ContactRoleId { get; set; }
        public string ContactRoleName { get; set; }

        public string FullName { get; set; }
        public string KeyContactRoleNameTranslation { get; set; }
        public int CentreNumber { get; set; }
        public string SameContactMessage { get; set; }
    }
}
