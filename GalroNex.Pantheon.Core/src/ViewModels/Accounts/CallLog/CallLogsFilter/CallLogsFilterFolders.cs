/*
 * Builds the two single-select filter folders for call logs, one for contacts and one for time
 * ranges. Each folder gets an item fetcher that maps the given list to FilterItems and marks as
 * selected the item that matches the current CallLogsFilterState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.SingleSelect;
using GalroNex.Pantheon.Models.Models.Accounts.CallLog;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog.CallLogsFilter;

public static class CallLogsFilterFolders
{
    public static FilterFolder Contact(string title, IEnumerable<ContactFilter> contacts) =>
        new SingleSelectFilterFolder
        {
            Title = title,
            Key = "ContactsFilter",
            ItemSourceFetcher = state =>
            {
                if (state is not CallLogsFilterState cfs)
                {
                    throw new ArgumentException(nameof(state));
                }

                // An item is selected when its ContactId equals that of the state's
                // SelectedContact. Select is lazy, so the state is read when the items are
                // enumerated, not when the fetcher returns.
                return contacts.Select(
                    x => new FilterItem
                    {
                        Title = x.ContactName,
                        Item = x,
                        IsSelected = cfs.SelectedContact?.ContactId == x.ContactId
                    });
            }
        };

    public static FilterFolder TimeRange(string title, IEnumerable<TimeRangeFilter> timeRanges) =>
        new SingleSelectFilterFolder
        {
            Title = title,
            Key = "TimeRangeFilter",
            ItemSourceFetcher = state =>
            {
                if (state is not CallLogsFilterState cfs)
                {
                    throw new ArgumentException(nameof(state));
                }

                // Selection compares the text form of the state's TimeRange with each item's Id,
                // so an Id must match exactly what ToString produces for that value.
                return timeRanges.Select(
                    x => new FilterItem
                    {
                        Title = x.TimeRange,
                        Item = x,
                        IsSelected = cfs.TimeRange.ToString() == x.Id
                    });
            }
        };
}
