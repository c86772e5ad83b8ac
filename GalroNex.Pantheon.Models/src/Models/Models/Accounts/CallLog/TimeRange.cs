/*
 * Preset time spans a call log filter can select.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog
{
    public enum TimeRange
    {
        Today = 0,
        ThisWeek,
        ThisMonth,
        LastMonth
    }
}
