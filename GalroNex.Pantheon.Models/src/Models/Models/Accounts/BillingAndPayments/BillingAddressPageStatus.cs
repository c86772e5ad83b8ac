/*
 * Three values, 0 to 2, under nine names.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public enum BillingAddressPageStatus
    {
        Unknown = 0,
        ShouldShow = 1,
        ShouldNotShow = 2,
        /// <summary>
        /// InProgress and None both equal Unknown (0), and CountryNotSupported equals ShouldShow
        /// (1), so a switch can't tell them apart.
        /// </summary>
        InProgress = Unknown,
        Required = ShouldShow,
        Skip = ShouldNotShow,
        None = Unknown,
        CountryNotSupported = ShouldShow
    }
}
