/*
 * Groups a list of centre role entries under one account identifier.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Domain.Models.Centres;

namespace GalroNex.Pantheon.Core.Domain.Models.Contacts
{
    public class ContactRole
    {
        public string AccountId { get; set; }
        public IEnumerable<CentreRole> Centres { get; set; }
    }
}
