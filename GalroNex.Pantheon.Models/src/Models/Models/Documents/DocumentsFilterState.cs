using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Models.Models.Documents
{
    /// <summary>
    /// Filter state for documents listing.
    /// </summary>
    public sealed class DocumentsFilterState : FilterState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentsFilterState"/> class.
        /// </summary>
        public DocumentsFilterState()
        {
            // FolderFiltersApplied reads Countries.Count and Centres.Count with no null check, so
            // both lists start empty. Setting either to null makes that property throw. Its "Date"
            // count is one per bound that is set, so setting only From gives 1 and setting both
            // gives 2.
            Countries = new List<CountryFilter>();
            Centres = new List<CentreFilter>();
        }

        /// <summary>
        /// Gets or sets the country filters.
        /// </summary>
        public List<CountryFilter> Countries { get; set; }

        /// <summary>
        /// Gets or sets the centre filters.
        /// </summary>
        public List<CentreFilter> Centres { get; set; }

        /// <summary>
        /// Gets or sets the from date.
        /// </summary>
        public DateTime? From { get; set; }

        /// <summary>
        /// Gets or sets the to date.
        /// </summary>
        public DateTime? To { get; set; }

        /// <inheritdoc />
        public override Dictionary<string, int> FolderFiltersApplied => new Dictionary<string, int>
        {
            [FoldersKeys[0]] = Countries.Count,
            [FoldersKeys[1]] = Centres.Count,
            [FoldersKeys[2]] = (From.HasValue ? 1 : 0) + (To.HasValue ? 1 : 0)
        };

        /// <inheritdoc />
        public override List<string> FoldersKeys => new List<string>
        {
            "CountryNumber",
            "CentreNumber",
            "Date"
        };

        /// <inheritdoc />
        public override FilterState Copy()
        {
            // New lists let the copy's filters be added to or removed without changing this
            // instance, and the reverse. The filter items themselves are not cloned. From and To
            // are value types and are copied as they are.
            return new DocumentsFilterState
            {
                Countries = new List<CountryFilter>(Countries),
                Centres = new List<CentreFilter>(Centres),
                From = From,
                To = To
            };
        }
    }
}
