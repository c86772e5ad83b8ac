/*
 * Holds call log filter selections on top of the shared FilterState base: a contact list and the
 * chosen contact, date bounds and a preset time range. FolderFiltersApplied reports, for each
 * folder key, whether that folder's filter is set, and Copy produces a new state holding the same
 * values.
 */
using System;
using System.Collections.Generic;

using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog
{
    public class CallLogsFilterState : FilterState
    {
        public CallLogsFilterState()
        {
        }

        public IEnumerable<ContactFilter> Contacts { get; set; }

        public ContactFilter SelectedContact { get; set; }

        public DateTime? From { get; set; }

        public DateTime? To { get; set; }

        public TimeRange? TimeRange { get; set; }

        /// <summary>
        /// Keys come from FoldersKeys by index, so index 0 must stay the contacts key and index 1
        /// the time range key. From and To are not counted. Example: a selected contact with no
        /// time range gives ContactsFilter 1 and TimeRangeFilter 0.
        /// </summary>
        public override Dictionary<string, int> FolderFiltersApplied =>
            new Dictionary<string, int>
            {
                { FoldersKeys[0], SelectedContact != null ? 1 : 0 },
                { FoldersKeys[1], TimeRange != null ? 1 : 0 },
            };

        public override List<string> FoldersKeys =>
          new List<string>
          {
              CallLogsFilterKeys.CONTACTS_FILTER_KEY,
              CallLogsFilterKeys.TIME_RANGE_FILTER_KEY
          };

        /// <summary>
        /// The copy shares the same Contacts sequence and SelectedContact object as this state.
        /// </summary>
        public override FilterState Copy()
        {
            return new CallLogsFilterState
            {
                SelectedContact = SelectedContact,
                From = From,
                To = To,
                TimeRange = TimeRange,
                Contacts = Contacts
            };
        }
    }
}
