/*
 * Pairs an id with a time range given as text, not as the TimeRange enum.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog
{
    public class TimeRangeFilter
    {
        public string Id { get; set; }

        public string TimeRange { get; set; }
    }
}
