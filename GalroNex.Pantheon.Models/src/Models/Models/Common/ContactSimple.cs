/*
 * Carries a minimal contact: an id, a structured personal name and an email address, all
 * read/write with no checks.
 */
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class ContactSimple
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _id;
        /// <summary>
        /// Starts as a fresh instance so a new contact's name can be read or filled in without a
        /// null check. Assigning null through the setter removes that guarantee.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private PersonalName _personalName = new();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _emailAddress;

        public string Id
        {
            get => _id;
            set => _id = value;
        }

        public PersonalName PersonalName
        {
            get => _personalName;
            set => _personalName = value;
        }

        public string EmailAddress
        {
            get => _emailAddress;
            set => _emailAddress = value;
        }
    }
}
