/*
 * String keys naming the two call log filter folders used by CallLogsFilterState.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog
{
    public static class CallLogsFilterKeys
    {
        public const string CONTACTS_FILTER_KEY = "ContactsFilter";
        public const string TIME_RANGE_FILTER_KEY = "TimeRangeFilter";
    }
}
