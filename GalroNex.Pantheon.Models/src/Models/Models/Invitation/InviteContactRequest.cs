/*
 * Carries the data for inviting a contact: name, email, job title, phone, centre roles and the
 * inviter's id, with no behaviour of its own.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;

namespace GalroNex.Pantheon.Models.Models.Invitation
{
    public sealed class InviteContactRequest
    {
        public string Salutation { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public IEnumerable<CentreRole> CentreRoles { get; set; }

        /// <summary>
        /// Nullable, so a request can leave the home centre unset.
        /// </summary>
        public int? HomeCentreNumber { get; set; }

        public string InvitedByContactId { get; set; }

        public PhoneNumber PhoneNumber { get; set; }

        public string JobTitle { get; set; }
    }
}
