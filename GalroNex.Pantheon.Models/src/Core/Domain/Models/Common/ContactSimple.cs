/*
 * Carries a contact's id, name and email address as plain settable values. The name field starts
 * as a new PersonalName instance, so a new contact has a non-null name object until a caller
 * assigns null through the setter.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class ContactSimple
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GalroNex.Pantheon.Models.Models.Common.PersonalName.PersonalName personalName = new GalroNex.Pantheon.Models.Models.Common.PersonalName.PersonalName();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string emailAddress;

        public string Id
        {
            get => this.id;
            set => this.id = value;
        }

        public GalroNex.Pantheon.Models.Models.Common.PersonalName.PersonalName PersonalName
        {
            get => this.personalName;
            set => this.personalName = value;
        }

        public string EmailAddress
        {
            get => this.emailAddress;
            set => this.emailAddress = value;
        }
    }
}
