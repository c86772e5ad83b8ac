/*
 * Groups a centre's number, name, country and ops-centre flag with the list of invoice preferences
 * that belong to that centre.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences
{
    public sealed class CentreInvoicePreference
    {
        public int CentreNumber { get; set; }
        public string CentreName { get; set; }
        public string CountryIsoCode { get; set; }
        public bool IsOpsCentre { get; set; }
        public List<InvoicePreference> InvoicePreferences { get; set; }
    }
}
