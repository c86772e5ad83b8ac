/*
 * Groups an account's default key contacts with the key contacts held per centre, under the
 * account's id and name.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public sealed class AccountKeyContacts
    {
        public string AccountId { get; set; }
        public string AccountName { get; set; }
        public IEnumerable<KeyContact> DefaultKeyContacts { get; set; }
        public IEnumerable<CentreKeyContacts> CentresKeyContacts { get; set; }
    }
}
