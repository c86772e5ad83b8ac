/*
 * Represents a team member for display and management: identity, name, home centre, centre roles,
 * key-contact role numbers, flags about the member's account, and UI menu actions. Title is the
 * only computed member. It prefers the formatted full name and falls back to the email address.
 * MenuItems is excluded from JSON, so it has to be populated after deserialization rather than
 * read from the payload. Apart from PersonalName, the reference-typed fields start as null.
 */
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Contacts
{
    public sealed class TeamMemberModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _emailAddress;
        /// <summary>
        /// Created up front because Title calls ToString on it. If null is assigned through the
        /// setter, reading Title throws a NullReferenceException.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private PersonalName _personalName = new();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Centre _homeCentre;
        /// <summary>
        /// Null until assigned. Callers enumerating Roles need a null check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private List<CentreKeyContacts> _roles;
        /// <summary>
        /// Typed as IEnumerable, so a lazily evaluated sequence can be assigned and will be re-run
        /// each time it is enumerated. It is also null until set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private IEnumerable<int> _keyContactRoles;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isAdmin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _hasMemberships;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _hasNetworkDevices;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _photoUrl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _memberDetails;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isPersonalAccount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _hasUserProfile;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private List<ActionMenuItem> _menuItems;

        public string Id
        {
            get => _id;
            set => _id = value;
        }

        public string EmailAddress
        {
            get => _emailAddress;
            set => _emailAddress = value;
        }

        public PersonalName PersonalName
        {
            get => _personalName;
            set => _personalName = value;
        }

        public Centre HomeCentre
        {
            get => _homeCentre;
            set => _homeCentre = value;
        }

        public List<CentreKeyContacts> Roles
        {
            get => _roles;
            set => _roles = value;
        }

        public IEnumerable<int> KeyContactRoles
        {
            get => _keyContactRoles;
            set => _keyContactRoles = value;
        }

        public bool IsAdmin
        {
            get => _isAdmin;
            set => _isAdmin = value;
        }

        public bool HasMemberships
        {
            get => _hasMemberships;
            set => _hasMemberships = value;
        }

        public bool HasNetworkDevices
        {
            get => _hasNetworkDevices;
            set => _hasNetworkDevices = value;
        }

        public string Title => string.IsNullOrWhiteSpace(PersonalName.ToString(PersonalNameFormat.FullName, null)) ? EmailAddress : PersonalName.ToString(PersonalNameFormat.FullName, null);

        public string PhotoUrl
        {
            get => _photoUrl;
            set => _photoUrl = value;
        }

        public string MemberDetails
        {
            get => _memberDetails;
            set => _memberDetails = value;
        }

        public bool IsPersonalAccount
        {
            get => _isPersonalAccount;
            set => _isPersonalAccount = value;
        }

        public bool HasUserProfile
        {
            get => _hasUserProfile;
            set => _hasUserProfile = value;
        }

        /// <summary>
        /// Newtonsoft.Json skips this property when serializing and deserializing. A deserialized
        /// instance therefore always has MenuItems null until code assigns it.
        /// </summary>
        [JsonIgnore]
        public List<ActionMenuItem> MenuItems
        {
            get => _menuItems;
            set => _menuItems = value;
        }
    }
}
