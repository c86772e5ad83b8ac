/*
 * Builds the contact and time range single-select folders for the call logs filter. Each folder
 * holds a fetcher that casts the state passed in to CallLogsFilterState. The fetcher then maps the
 * given items to FilterItems, marking as selected the one that matches the state. Each folder's
 * Key is the key the reducer checks, so a pick made in a folder reaches the matching branch there.
 */
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs.CallLogsFilter
{
    public static class CallLogsFilterFolders
    {
        private const string ERROR_INVALID_STATE_TYPE = "The filter state is not a call logs filter state.";

        /// <summary>
        /// Titles come from each contact's full name in the translator's current culture, read when
        /// the items are enumerated. Selection matches on ContactId. With no selected contact the
        /// left side is null, so no contact with a non-null id is marked.
        /// </summary>
        public static FilterFolder Contact(string title, IEnumerable<ContactFilter> contacts)
        {

            return new SingleSelectFilterFolder()
            {
                Title = title,
                Key = FilterKeys.KEY_CONTACT,
                ItemSourceFetcher = (s) =>
                {
                    // The fetcher runs against whatever state the filter passes in, and any other
                    // state type throws instead of showing an empty list.
                    CallLogsFilterState state = s as CallLogsFilterState;

                    if (state == null)
                        throw new ArgumentException(ERROR_INVALID_STATE_TYPE);

                    // Select is lazy, so contacts is read and selection is worked out only when
                    // the items are enumerated.
                    return contacts.Select(
                        c => new FilterItem() 
                        { 
                            Title = c.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.FullName, Translator.Instance.CurrentCultureInfo), 
                            Item = c, 
                            IsSelected = state.SelectedContact?.ContactId == c.ContactId 
                        }
                    );
                }
            };
        }

        /// <summary>
        /// Selection compares the name of the state's TimeRange value with each item's Id, the same
        /// string form the reducer compares when it sets From and To. A TimeRangeFilter whose Id is
        /// not an enum name is listed but never marked selected.
        /// </summary>
        public static FilterFolder TimeRange(string title, IEnumerable<TimeRangeFilter> timeRanges)
        {

            return new SingleSelectFilterFolder()
            {
                Title = title,
                Key = FilterKeys.KEY_TIMERANGE,
                ItemSourceFetcher = (s) =>
                {
                    CallLogsFilterState state = s as CallLogsFilterState;

                    if (state == null)
                        throw new ArgumentException(ERROR_INVALID_STATE_TYPE);

                    return timeRanges.Select(
                        c => new FilterItem()
                        {
                            Title = c.TimeRange,
                            Item = c,
                            IsSelected = state.TimeRange.ToString() == c.Id
                        }
                    );
                }
            };
        }
    }
}
