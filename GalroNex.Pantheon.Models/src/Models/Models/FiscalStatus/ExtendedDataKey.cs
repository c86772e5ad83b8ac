/*
 * Extended data keys with values 0 and 1, each whose Description is its own member name.
 */
namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    using System.ComponentModel;

    public enum ExtendedDataKey
    {
        [Description("TurkishCompany")]
        TurkishCompany = 0,
        [Description("TurkeyTaxOffice")]
        TurkeyTaxOffice = 1
    }
}
