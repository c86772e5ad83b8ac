/*
 * String keys for the contacts and time-range filters of call logs.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public static class CallLogsFilterKeys
    {
        public const string CONTACTS_FILTER_KEY = "ContactsFilter";
        public const string TIME_RANGE_FILTER_KEY = "TimeRangeFilter";
    }
}
