/*
 * Payload for inviting a contact: salutation, names, email, job title, phone number, centre roles,
 * the inviting contact's id and a home centre number that may be null.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.Models.Invitation
{
    public class InviteContactRequest
    {
        public string Salutation { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public IEnumerable<CentreRole> CentreRoles { get; set; }

        public int? HomeCentreNumber { get; set; }

        public string InvitedByContactId { get; set; }

        public PhoneNumber PhoneNumber { get; set; }

        public string JobTitle { get; set; }
    }
}
