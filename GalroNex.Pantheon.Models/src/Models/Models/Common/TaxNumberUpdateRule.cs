/*
 * Tax number update rules; Mandatory (0) is the default.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public enum TaxNumberUpdateRule
    {
        Mandatory = 0,
        Optional = 1,
        MandatoryCanOptOut = 2,
    }
}
