/*
 * String keys for fiscal tax fields; each value equals its constant's name, so nameof gives the
 * same text.
 */
namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    public static class FiscalTaxKeys
    {
        public const string TaxOffice = "TaxOffice";
        public const string TaxPayerType = "TaxPayerType";
        public const string TaxObligation = "TaxObligation";
        public const string PanamaPassportCountry = "PanamaPassportCountry";
    }
}
