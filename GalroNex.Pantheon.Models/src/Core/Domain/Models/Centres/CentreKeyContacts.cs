/*
 * A plain data holder for one centre's number, account id, name, country and flags, plus its key
 * contacts.
 */
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.Models.Centres
{
    public class CentreKeyContacts
    {
        public int CentreNumber { get; set; }
        public string FinancialAccountId { get; set; }
        public string CentreName { get; set; }
        public string CountryIsoCode { get; set; }
        public bool IsOpsCentre { get; set; }
        public bool UseDefault { get; set; }
        public bool IsAdmin { get; set; }
        /// <summary>
        /// Not initialised, so it stays null until assigned and must be set before anything
        /// enumerates it.
        /// </summary>
        public IEnumerable<KeyContact> KeyContacts { get; set; }
    }
}
