/*
 * Builds the filter folders for the products-and-services list: three multi-select folders whose
 * options come from the given agreement summaries, and a date-range folder with a clamped minimum
 * date. Each multi-select folder builds its items lazily through ItemSourceFetcher. The selected
 * flags therefore reflect the filter state passed in at fetch time, which must be a
 * ProductsAndServicesFilterState. Each Key matches a key the reducer handles, and each option's
 * Item is what the reducer casts back: a string for countries and locations, a CategoryItem for
 * categories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices.ProductsAndServicesFilter
{
    public static class ProductsAndServicesFilterFolders
    {
        /// <summary>
        /// Number of years before today that GetMinimumDate uses as the earliest allowed date.
        /// </summary>
        public const int MinimumDateYearsAgo = 5;

        public static FilterFolder CountryFilter(string title, IEnumerable<AgreementSummaryResponse> productsAndServices)
        {
            // HasMoreOptions is computed once, here, while the items are rebuilt from
            // productsAndServices on every fetch.
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = "Countries",
                ItemSourceFetcher = filterState =>
                {
                    // The fetcher reads current selections from the state, so any other
                    // FilterState type is rejected.
                    if (!(filterState is ProductsAndServicesFilterState state))
                    {
                        throw new ArgumentException(nameof(filterState));
                    }

                    var items = new List<FilterItem>();
                    // Yields one option per product in input order, so two products in the same
                    // country give two options.
                    var productCountries = productsAndServices.Select(p => p.CountryName);

                    foreach (var country in productCountries)
                    {
                        // IsSelected is true when this country name is already in the state's
                        // Countries list.
                        var filterItem = new FilterItem
                        {
                            Title = country,
                            Item = country,
                            IsSelected = state.Countries.Select(s => s).Contains(country)
                        };
                        items.Add(filterItem);
                    }

                    return items;
                },
                HasMoreOptions = productsAndServices.Any()
            };
        }

        public static FilterFolder LocationFilter(string title, IEnumerable<AgreementSummaryResponse> productsAndServices)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = "Locations",
                ItemSourceFetcher = filterState =>
                {
                    if (!(filterState is ProductsAndServicesFilterState state))
                    {
                        throw new ArgumentException(nameof(filterState));
                    }

                    var items = new List<FilterItem>();
                    foreach (var product in productsAndServices)
                    {
                        // Every centre of every product becomes an option named by CentreName,
                        // selected when that name is in state.Locations; AddRange materialises the
                        // lazy Select against the state at this point.
                        var centreItems = ((IEnumerable<CentreSummary>)product.CentreSummary)
                            .Select(p =>
                                new FilterItem
                                {
                                    Title = p.CentreName,
                                    Item = p.CentreName,
                                    IsSelected = state.Locations
                                        .Select(s => s)
                                        .Contains(p.CentreName)
                                });

                        items.AddRange(centreItems);
                    }

                    return items;
                },
                HasMoreOptions = productsAndServices.Any()
            };
        }

        public static FilterFolder CategoryFilter(string title, IEnumerable<AgreementSummaryResponse> productsAndServices)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = "Categories",
                ItemSourceFetcher = filterState =>
                {
                    if (!(filterState is ProductsAndServicesFilterState state))
                    {
                        throw new ArgumentException(nameof(filterState));
                    }

                    var items = new List<FilterItem>();
                    var categoryItems = new List<CategoryItem>();

                    ExtractCategories(productsAndServices, categoryItems);

                    // Distinct relies on CategoryItem's own equality, and options are then sorted
                    // by Name.
                    categoryItems = categoryItems
                        .Distinct()
                        .OrderBy(o => o.Name)
                        .ToList();

                    foreach (var category in categoryItems)
                    {
                        // The option stores the CategoryItem itself, but selection is matched by
                        // Name, so a stored category with the same name counts as selected even as
                        // a different instance.
                        var filterItem = new FilterItem
                        {
                            Title = category.Name,
                            Item = category,
                            IsSelected = state.Categories.Select(s => s.Name).Contains(category.Name)
                        };

                        items.Add(filterItem);
                    }

                    return items;
                },
                HasMoreOptions = productsAndServices.Any()
            };
        }

        /// <summary>
        /// The selectors read From and To from the state when used; the range runs from the clamped
        /// minimum date to today.
        /// </summary>
        public static FilterFolder DateRange(string title, DateTime? minimumDate)
        {
            return new DateRangeFilterFolder
            {
                Title = title,
                Key = "DateRange",
                ToDateSelector = filterState => filterState is ProductsAndServicesFilterState state
                    ? state.To
                    : throw new ArgumentException(nameof(filterState)),
                FromDateSelector = filterState => filterState is ProductsAndServicesFilterState state
                    ? state.From
                    : throw new ArgumentException(nameof(filterState)),
                MinimumDate = GetMinimumDate(minimumDate),
                MaximumDate = DateTime.Today
            };
        }

        /// <summary>
        /// Returns the date unless it is null or earlier than the floor five years before today;
        /// null or a date six years back gives the floor, while a date two years back, or exactly
        /// on the floor, is returned unchanged.
        /// </summary>
        public static DateTime GetMinimumDate(DateTime? date)
        {
            var minimumDate = DateTime.Today.AddYears(-MinimumDateYearsAgo);
            var inputDate = date.HasValue && !(date.Value < minimumDate) ? date.Value : minimumDate;
            return inputDate;
        }

        /// <summary>
        /// Appends, without clearing, each centre's Workspaces and Services to categoryItems,
        /// skipping whichever is null.
        /// </summary>
        private static void ExtractCategories(IEnumerable<AgreementSummaryResponse> productsAndServices, List<CategoryItem> categoryItems)
        {
            foreach (var product in productsAndServices)
            {
                foreach (var centre in product.CentreSummary)
                {
                    if (centre.Workspaces != null)
                        categoryItems.AddRange(centre.Workspaces);

                    if (centre.Services != null)
                        categoryItems.AddRange(centre.Services);
                }
            }
        }
    }
}
