/*
 * Builds a new call-logs filter state from an old state and a filter action, reducer style. The
 * old state is copied, and only the copy is changed and returned. For the contact key, the copy
 * stores the selected contact. For the time-range key, the selected range's id is matched against
 * TimeRange enum names, and the code sets the enum together with inclusive From and To bounds that
 * end one tick before the next period starts. Any other key, a null selection or an unmatched id
 * returns the copy without change.
 */
using GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Booking;
using System;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs.CallLogsFilter
{
    public static class CallLogsFilterReducer
    {
        private const string ERROR_INVALID_STATE_TYPE = "The old state must be a call logs filter state.";

        public static CallLogsFilterState Reduce(FilterState oldState, FilterAction action)
        {
            // A null oldState also fails this type test and so raises the ArgumentException.
            if (!(oldState is CallLogsFilterState))
                throw new ArgumentException(ERROR_INVALID_STATE_TYPE);

            CallLogsFilterState newState = oldState.Copy() as CallLogsFilterState;

            #region Contacts

            if (action.Key == FilterKeys.KEY_CONTACT)
            {
                SingleSelectFilterAction singleSelectAction = action as SingleSelectFilterAction;

                // A null selection leaves the previously selected contact in place rather than
                // clearing it.
                if (singleSelectAction.SelectedItem != null)
                {
                    newState.SelectedContact = (ContactFilter)singleSelectAction.SelectedItem.Item;
                }
            }
            #endregion

            #region TimeRanges

            if (action.Key == FilterKeys.KEY_TIMERANGE)
            {
                SingleSelectFilterAction singleSelectAction = action as SingleSelectFilterAction;

                if (singleSelectAction.SelectedItem != null)
                {
                    TimeRangeFilter timeRange = (TimeRangeFilter)singleSelectAction.SelectedItem.Item;

                    //Today
                    if (timeRange.Id == TimeRange.Today.ToString())
                    {
                        newState.TimeRange = TimeRange.Today;
                        newState.From = DateTime.Today.Date;
                        newState.To = DateTime.Today.Date.AddDays(1).AddTicks(-1); //-1 tick = 23:59:59.9999999
                    }
                    //This week
                    else if (timeRange.Id == TimeRange.ThisWeek.ToString())
                    {
                        newState.TimeRange = TimeRange.ThisWeek;
                        // The expression counts days back to Monday, since DayOfWeek treats Sunday
                        // as 0. For Sunday, (0+6)%7 gives 6 days back. For Wednesday, (3+6)%7
                        // gives 2. For Monday the result is 0.
                        DateTime lastMonday = DateTime.Now.AddDays(-(((int)DateTime.Now.DayOfWeek + 6) % 7));
                        newState.From = lastMonday.Date;
                        // The range spans Monday 00:00 through Sunday 23:59:59.9999999 of the same
                        // week.
                        newState.To = lastMonday.Date.AddDays(7).AddTicks(-1); //-1 tick = 23:59:59.9999999
                    }
                    //Current Month
                    else if (timeRange.Id == TimeRange.ThisMonth.ToString())
                    {
                        newState.TimeRange = TimeRange.ThisMonth;
                        DateTime today = DateTime.Today;
                        // Example: if today is 15 March, From is 1 March, and nextMonth is 15
                        // April, so To is 31 March 23:59:59.9999999. For a December date,
                        // AddMonths rolls over into January of the next year.
                        newState.From = new DateTime(today.Year, today.Month, 1);
                        DateTime nextMonth = today.AddMonths(1);
                        newState.To = new DateTime(nextMonth.Year, nextMonth.Month, 1).AddTicks(-1); //-1 tick = 23:59:59.9999999
                    }
                    //Last Month
                    else if (timeRange.Id == TimeRange.LastMonth.ToString())
                    {
                        newState.TimeRange = TimeRange.LastMonth;
                        DateTime today = DateTime.Today;
                        // If today is in January, prevMonth falls in December of the previous
                        // year, so From and To both cover that December.
                        DateTime prevMonth = today.AddMonths(-1);
                        newState.From = new DateTime(prevMonth.Year, prevMonth.Month, 1);
                        newState.To = new DateTime(today.Year, today.Month, 1).AddTicks(-1); //-1 tick = 23:59:59.9999999
                    }
                }
            }
            #endregion

            return newState;
        }
    }
}
