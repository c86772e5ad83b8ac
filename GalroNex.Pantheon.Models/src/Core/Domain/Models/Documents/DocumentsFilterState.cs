/*
 * Filter state for the document list, holding the chosen countries and centres and an optional
 * From/To date range. It reports per-folder counts and a copy through the overrides of the
 * FilterState base.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Core.Domain.Models.Documents
{
    public class DocumentsFilterState : FilterState
    {
        public DocumentsFilterState()
        {
            Countries = new List<CountryFilter>();
            Centres = new List<CentreFilter>();
        }

        public List<CountryFilter> Countries { get; set; }
        public List<CentreFilter> Centres { get; set; }

        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
        /// <summary>
        /// Each count is stored under the FoldersKeys entry at the same position, so reordering
        /// that list moves the counts to other keys; each date counts once, e.g. From set and To
        /// null gives Dates = 1.
        /// </summary>
        public override Dictionary<string, int> FolderFiltersApplied
        {
            get => new Dictionary<string, int>()
            {
                [FoldersKeys[0]] = Countries.Count,
                [FoldersKeys[1]] = Centres.Count,
                [FoldersKeys[2]] = (From.HasValue ? 1 : 0) + ( To.HasValue ? 1 : 0)
            };
        }
        public override List<string> FoldersKeys => new List<string>
        {
            nameof(Countries),
            nameof(Centres),
            "Dates"
        };

        /// <summary>
        /// The copy gets new lists, so adding or removing filters on it leaves this instance's
        /// lists unchanged, though both share the same filter objects.
        /// </summary>
        public override FilterState Copy()
        {
            return new DocumentsFilterState()
            {
                Countries = new List<CountryFilter>(Countries),
                Centres = new List<CentreFilter>(Centres),
                From = From,
                To = To
            };
        }
    }
}
