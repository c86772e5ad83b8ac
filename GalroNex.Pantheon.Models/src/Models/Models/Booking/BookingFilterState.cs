/*
 * Keeps the booking filter selections: country, centre and contact filter lists, an optional date
 * range and two flags. FolderFiltersApplied counts the selections under each key of FoldersKeys,
 * and Copy duplicates the state so it can be edited separately.
 */
using GalroNex.Pantheon.Models.Filters;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class BookingFilterState : FilterState
    {
        /// <summary>
        /// Lists start empty rather than null because FolderFiltersApplied reads Count on each
        /// without a null check, so assigning null later makes that getter throw.
        /// </summary>
        public BookingFilterState() : base()
        {
            Countries = new List<CountryFilter>();
            Centres = new List<CentreFilter>();
            Contacts = new List<ContactFilter>();
        }

        #region Property   

        public List<CountryFilter> Countries { get; set; }
        public List<CentreFilter> Centres { get; set; }
        public List<ContactFilter> Contacts { get; set; }
        public ContactFilter UserContextContact { get; set; }
        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
        public bool ShowCanceled { get; set; }
        public bool ShowOnlyMyBookings { get; set; }

        public override Dictionary<string, int> FolderFiltersApplied 
        {
            get 
            {
                // Keys are taken by position, so the order in FoldersKeys must match these lines.
                // For example, two countries, From set and To null give Country 2 and Date 1, with
                // the rest 0. ShowOnlyMyBookings and UserContextContact are not counted.
                return new Dictionary<string, int>
                {
                    [FoldersKeys[0]] = Countries.Count,
                    [FoldersKeys[1]] = Centres.Count,
                    [FoldersKeys[2]] = Contacts.Count,
                    [FoldersKeys[3]] = (From.HasValue ? 1 : 0) + (To.HasValue ? 1 : 0),
                    [FoldersKeys[4]] = ShowCanceled ? 1 : 0
                };
            }
        }

        public override List<string> FoldersKeys
        {
            get
            {
                return new List<string> 
                {
                    Constants.Country,
                    Constants.Center,
                    Constants.Contact,
                    Constants.Date,
                    Constants.ShowCanceled,
                };
            }
        }
        #endregion

        #region Methods

        public override FilterState Copy()
        {
            // Each list is rebuilt, so adding or removing filters on the copy leaves the source
            // alone, but the filter objects inside are shared between both.
            return new BookingFilterState()
            {
                Countries = new List<CountryFilter>(Countries),
                Centres = new List<CentreFilter>(Centres),
                Contacts = new List<ContactFilter>(Contacts),
                From = From,
                To = To,
                UserContextContact = UserContextContact,
                ShowOnlyMyBookings = ShowOnlyMyBookings,
                ShowCanceled = ShowCanceled
            };
        }

        #endregion
    }
}
