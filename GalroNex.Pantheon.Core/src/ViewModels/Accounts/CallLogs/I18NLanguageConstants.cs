namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs
{
    /// <summary>
    /// Keys used by CallAnsweringReportPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key; Common.Descending
    /// is the sort direction value ("desc") the chosen sort is compared with, not a key.
    /// </summary>
    internal static class I18NLanguageConstants
    {
        internal static class CallReport
        {
            public const string CallerCompany = nameof(CallerCompany);
            public const string CallerName = nameof(CallerName);
            public const string Date = nameof(Date);
            public const string PhoneNumber = nameof(PhoneNumber);
            public const string StartDate = nameof(StartDate);
        }
        internal static class CallsLogs
        {
            public const string MultipleResults = nameof(MultipleResults);
            public const string OneResult = nameof(OneResult);
        }
        internal static class CcaConfigurations
        {
            public const string SearchCollOrClli = nameof(SearchCollOrClli);
            public const string SearchPhoneNumber = nameof(SearchPhoneNumber);
            public const string Short = nameof(Short);
        }
        internal static class Common
        {
            public const string Descending = Filters.Sort.SortDirection.DescendingValue;
            public const string NoResultsFound = nameof(NoResultsFound);
            public const string NoSearchResults = nameof(NoSearchResults);
            public const string Number = nameof(Number);
        }
        internal static class Dashboard
        {
            public const string Contact = nameof(Contact);
            public const string ShortId = nameof(ShortId);
            public const string TimeRange = nameof(TimeRange);
            public const string Today = nameof(Today);
        }
        internal static class Picker
        {
            public const string SelectTitle = nameof(SelectTitle);
            public const string ThisMonth = nameof(ThisMonth);
            public const string ThisWeek = nameof(ThisWeek);
            public const string Yesterday = nameof(Yesterday);
        }
    }
}
