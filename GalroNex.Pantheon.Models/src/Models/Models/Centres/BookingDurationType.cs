/*
 * Duration kinds with gaps in their values: 0, 1, then 12 to 16.
 */
namespace GalroNex.Pantheon.Models.Models.Centres
{
    public enum BookingDurationType
    {
        None = 0,
        LessThanAMonth = 1,
        UpToAYear = 12,
        MoreThanAYear = 13,
        Hourly = 14,
        Daily = 15,
        Weekly = 16,
        /// <summary>
        /// NotSet equals None, Monthly equals 12 and Yearly equals 13, so they share values with
        /// UpToAYear and MoreThanAYear.
        /// </summary>
        NotSet = None,
        Monthly = UpToAYear,
        Yearly = MoreThanAYear
    }
}
