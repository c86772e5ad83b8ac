/*
 * Agreement kinds with explicit values; TwelveMonths equals AnnualRange (12), and
 * LongTermAgreement, Anytime and Undefined all equal MonthToMonth (1000), so these compare equal
 * to each other.
 */
namespace GalroNex.Pantheon.Models.Models.Products
{
    public enum AgreementTypeRange
    {
        SemiAnnualRange = 6,
        AnnualRange = 12,
        BiAnnualRange = 24,
        MonthToMonth = 1000,
        Rolling = 2000,
        Plan6 = 2006,
        Plan12 = 2012,
        Plan24 = 2024,
        TwelveMonths = AnnualRange,
        LongTermAgreement = MonthToMonth,
        Anytime = MonthToMonth,
        Undefined = MonthToMonth
    }
}
