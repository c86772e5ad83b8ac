/*
 * Display model for a team member: identity, name, home centre, roles, flags and photo, plus a
 * computed title and menu items that are excluded from JSON.
 */
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonalName;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.Models.Contacts
{
    public class TeamMemberModel
    {
        public string Id { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// The initializer gives Title a name object to format on a new instance.
        /// </summary>
        public PersonalName PersonalName { get; set; } = new PersonalName();
        public Centre HomeCentre { get; set; }
        public List<CentreKeyContacts> Roles { get; set; }
        public IEnumerable<int> KeyContactRoles { get; set; }
        public bool IsAdmin { get; set; }
        public bool HasMemberships { get; set; }
        public bool HasNetworkDevices { get; set; }
        public string PhotoUrl { get; set; }
        public string MemberDetails { get; set; }
        public bool IsPersonalAccount { get; set; }
        /// <summary>
        /// Formats the full name and falls back to the email address when the result is null, empty
        /// or whitespace; a member with no name parts and email set shows the email.
        /// </summary>
        public string Title => string.IsNullOrWhiteSpace(PersonalName.ToString(PersonalNameFormat.FullName))
            ? EmailAddress : PersonalName.ToString(PersonalNameFormat.FullName);

        /// <summary>
        /// Newtonsoft skips this list on serialization and deserialization, so it is filled only in
        /// code.
        /// </summary>
        [JsonIgnore]
        public List<ActionMenuItem> MenuItems { get; set; }
    }
}
