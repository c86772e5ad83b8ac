/*
 * Pairs an identifier with time range text used for filtering.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public sealed class TimeRangeFilter
    {
        public string Id { get; set; }
        public string TimeRange { get; set; }
    }
}
