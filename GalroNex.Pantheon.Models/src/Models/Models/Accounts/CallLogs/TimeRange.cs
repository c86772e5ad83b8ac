/*
 * Time ranges whose values are not in calendar order: Yesterday is 4.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public enum TimeRange
    {
        Today = 0,
        ThisWeek = 1,
        ThisMonth = 2,
        LastMonth = 3,
        Yesterday = 4
    }
}
