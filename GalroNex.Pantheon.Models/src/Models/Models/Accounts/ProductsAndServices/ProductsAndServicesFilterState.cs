using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    /// <summary>
    /// Filter selections for the products and services list. The lists start empty so counts and
    /// copies never meet null.
    /// </summary>
    public sealed class ProductsAndServicesFilterState : FilterState
    {
        public ProductsAndServicesFilterState()
        {
            Countries = new List<string>();

            Locations = new List<string>();

            Categories = new List<CategoryItem>();
        }

        public List<string> Countries { get; set; }

        public List<string> Locations { get; set; }

        public List<CategoryItem> Categories { get; set; }

        public DateTime? From { get; set; }

        public DateTime? To { get; set; }

        public override Dictionary<string, int> FolderFiltersApplied
        {
            get
            {
                // Counts selections per folder. The date folder counts each bound that is set, so
                // both From and To give 2 and neither gives 0. Indexer assignment overwrites a
                // repeated key rather than throwing.
                var countFilterApplied = new Dictionary<string, int>
                {
                    [FoldersKeys[0]] = Countries.Count,

                    [FoldersKeys[1]] = Locations.Count,

                    [FoldersKeys[2]] = Categories.Count,

                    [FoldersKeys[3]] = (From.HasValue ? 1 : 0) + (To.HasValue ? 1 : 0)
                };

                return countFilterApplied;
            }
        }

        /// <summary>
        /// A new list is built on every read, so callers cannot change the keys. Positions 0 to 3
        /// are the ones FolderFiltersApplied indexes, and each is the Key of its filter folder, so
        /// the filter page finds the folder for each count.
        /// </summary>
        public override List<string> FoldersKeys => new List<string>
        {
            nameof(Countries),
            nameof(Locations),
            nameof(Categories),
            "DateRange"
        };

        /// <summary>
        /// The lists are copied, so edits to the copy leave this state untouched. CategoryItem
        /// entries are still shared between both.
        /// </summary>
        public override FilterState Copy()
        {
            var newItems =
                new ProductsAndServicesFilterState
                {
                    Countries = new List<string>(Countries),
                    Locations = new List<string>(Locations),
                    Categories = new List<CategoryItem>(Categories),
                    To = To,
                    From = From
                };

            return newItems;
        }
    }
}
