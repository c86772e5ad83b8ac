/*
 * Keeps the filter choices for a call-log list on top of the FilterState base: the available
 * contacts, the chosen contact, a date span and a time range. FolderFiltersApplied reports, for
 * each folder key, whether that folder's filter is set, and Copy duplicates the state.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public sealed class CallLogsFilterState : FilterState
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
        /// Each key maps to 1 when its filter is set and to 0 otherwise, so a chosen contact with
        /// no time range gives 1 and 0. From and To are not counted.
        /// </summary>
        public override Dictionary<string, int> FolderFiltersApplied
        {
            get
            {
                Dictionary<string, int> foldersFilter = new Dictionary<string, int>
                {
                    {
                        FoldersKeys[0], SelectedContact != null ? 1 : 0
                    },
                    {
                        FoldersKeys[1], TimeRange != null ? 1 : 0
                    }
                };

                return foldersFilter;
            }
        }

        /// <summary>
        /// The order matters: FolderFiltersApplied reads index 0 as the contact folder and index 1
        /// as the time range folder. A new list is built on each read.
        /// </summary>
        public override List<string> FoldersKeys => new List<string>
        {
            LocalizationResourceKey.CallLogsFilterFolderReported.ToString(),
            LocalizationResourceKey.CallLogsFilterFolderTimeRange.ToString()
        };

        /// <summary>
        /// Shallow copy: the Contacts sequence and SelectedContact are shared by reference with the
        /// original.
        /// </summary>
        public override FilterState Copy()
        {
            CallLogsFilterState newState = new CallLogsFilterState
            {
                SelectedContact = SelectedContact,
                From = From,
                To = To,
                TimeRange = TimeRange,
                Contacts = Contacts
            };

            return newState;
        }
    }
}
