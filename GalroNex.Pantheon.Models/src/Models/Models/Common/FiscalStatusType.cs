namespace GalroNex.Pantheon.Models.Models.Common
{
    /// <summary>
    /// The state of an account's fiscal status check, as ReviewCompanyDetailsPage colours it.
    /// </summary>
    public enum FiscalStatusType
    {
        InProcess,
        Succesful,
        Unsuccesful,
        Inconclusive
    }
}
