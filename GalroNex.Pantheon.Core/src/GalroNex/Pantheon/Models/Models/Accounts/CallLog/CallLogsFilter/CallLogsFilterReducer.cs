/*
 * Produces a new call-logs filter state from the old state and a filter action. It works on a
 * copy, so the old state is left unchanged. A contacts action updates the selected contact. A
 * time-range action sets TimeRange together with a From/To window that runs from the first moment
 * of the period to its last tick. Actions with any other key return an unchanged copy.
 */
using System;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.SingleSelect;
using GalroNex.Pantheon.Models.Models.Booking;


namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog.CallLogsFilter

{
    public static class CallLogsFilterReducer
    {
        public static CallLogsFilterState Reduce(FilterState oldState, FilterAction action)
        {
            // Only call-logs filter states are accepted; the exception carries the parameter name
            // as its message.
            if (!(oldState is CallLogsFilterState))
            {
                throw new ArgumentException(nameof(oldState));
            }

            var resultState = oldState.Copy() as CallLogsFilterState;

            if (action.Key == "ContactsFilter")
            {
                var contactsFilter = action as SingleSelectFilterAction;
                // A null selection keeps the contact from the old state.
                if (contactsFilter.SelectedItem != null)
                {
                    resultState.SelectedContact = (ContactFilter) contactsFilter.SelectedItem.Item;
                }
            }

            if (action.Key == "TimeRangeFilter")
            {
                var timeRangeFilter = action as SingleSelectFilterAction;
                if (timeRangeFilter.SelectedItem != null)
                {
                    var timeRange = (TimeRangeFilter) timeRangeFilter.SelectedItem.Item;

                    if (timeRange.Id == TimeRange.Today.ToString())
                    {
                        resultState.TimeRange = TimeRange.Today;
                        resultState.From = DateTime.Today.Date;
                        // Ending one tick before the next midnight makes the range cover the whole
                        // day inclusively.
                        resultState.To = DateTime.Today.Date.AddDays(1).AddTicks(-1);
                    }
                    else if (timeRange.Id == TimeRange.ThisWeek.ToString())
                    {
                        resultState.TimeRange = TimeRange.ThisWeek;
                        var today = DateTime.Now;
                        // Turns DayOfWeek, which counts from Sunday as 0, into days since Monday:
                        // Sunday gives (0+6)%7 = 6, Monday gives 0 and Wednesday gives (3+6)%7 =
                        // 2.
                        int dayOffset = ((int)today.DayOfWeek + 6) % 7;
                        var thisMonday = DateTime.Now.AddDays(-dayOffset);

                        resultState.From = thisMonday.Date;
                        resultState.To = thisMonday.Date.AddDays(7).AddTicks(-1);
                    }
                    else if (timeRange.Id == TimeRange.ThisMonth.ToString())
                    {
                        resultState.TimeRange = TimeRange.ThisMonth;
                        var currentDate = DateTime.Today;

                        resultState.From = new DateTime(currentDate.Year, currentDate.Month, 1);
                        var toDate = currentDate.AddMonths(1);
                        // On the 15th of a month, toDate falls in the next month, so To becomes
                        // the first of that month minus one tick, which is the last tick of the
                        // current month.
                        resultState.To = new DateTime(toDate.Year, toDate.Month, 1).AddTicks(-1);
                    }
                    else if (timeRange.Id == TimeRange.LastMonth.ToString())
                    {
                        resultState.TimeRange = TimeRange.LastMonth;
                        var currentDate = DateTime.Today;
                        var previousMonth = currentDate.AddMonths(-1);

                        resultState.From = new DateTime(previousMonth.Year, previousMonth.Month, 1);
                        // In January, previousMonth is December of the previous year, so From is
                        // the 1st of December and To is the last tick of 31 December.
                        resultState.To = new DateTime(currentDate.Year, currentDate.Month, 1).AddTicks(-1);
                    }
                }
            }

            return resultState;
        }
    }
}
