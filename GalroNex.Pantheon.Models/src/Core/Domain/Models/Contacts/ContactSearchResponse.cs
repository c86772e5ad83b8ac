/*
 * One row of contact search results: identity and name as plain strings, the home centre,
 * per-centre role lists, key contact role numbers and three flags matching the request's filters.
 */
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.Models.Contacts
{
    public  class ContactSearchResponse
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
       
        public Centre HomeCentre { get; set; }
        public IEnumerable<CentreKeyContacts> Roles { get; set; }
        public IEnumerable<int> KeyContactRoles { get; set; }
        public bool IsAdmin { get; set; }
        public bool HasMemberships { get; set; }
        public bool HasNetworkDevices { get; set; }
    }
}
