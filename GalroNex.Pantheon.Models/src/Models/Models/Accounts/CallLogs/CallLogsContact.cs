/*
 * Holds a call-log contact's email and name; the name starts as an empty PersonalName, so it is
 * not null on a new contact.
 */
using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public sealed class CallLogsContact
    {
        public PersonalName PersonalName { get; set; } = new PersonalName();
        public string Email { get; set; }
    }
}
