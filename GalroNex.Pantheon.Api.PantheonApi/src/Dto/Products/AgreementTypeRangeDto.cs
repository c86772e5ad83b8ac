/*
 * Agreement terms. The ranges use month counts (6, 12, 24), and each plan adds 2000 to them, for
 * example Plan12 is 2012.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public enum AgreementTypeRangeDto
    {
        SemiAnnualRange = 6,
        AnnualRange = 12,
        BiAnnualRange = 24,
        MonthToMonth = 1000,
        Rolling = 2000,
        Plan6 = 2006,
        Plan12 = 2012,
        Plan24 = 2024
    }
}
