/*
 * Applies a filter action to the products-and-services filter state by comparing the action's Key
 * with the folder keys and overwriting the matching field.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices.ProductsAndServicesFilter
{
    public static class ProductsAndServicesFilterReducer
    {
        /// <summary>
        /// Changes and returns the same state instance passed in, so callers holding oldState see
        /// the change.
        /// </summary>
        public static ProductsAndServicesFilterState Reduce(FilterState oldState, FilterAction action)
        {
            if (!(oldState is ProductsAndServicesFilterState state))
            {
                throw new ArgumentException(nameof(oldState));
            }

            // mfAction is null for actions that are not multi-select, and the three list branches
            // below assume a MultiSelectFilterAction.
            var mfAction = action as MultiSelectFilterAction;
            
            if (action.Key == nameof(ProductsAndServicesFilterState.Countries))
            {
                // Selected Items are cast back to string, matching the country names the folder
                // stored as Item; Locations works the same way.
                state.Countries = mfAction
                    .SelectedItems.Select(s => s.Item)
                    .Cast<string>()
                    .ToList();
            }

            if (action.Key == nameof(ProductsAndServicesFilterState.Locations))
            {
                state.Locations = mfAction
                    .SelectedItems.Select(s => s.Item)
                    .Cast<string>()
                    .ToList();
            }

            if (action.Key == nameof(ProductsAndServicesFilterState.Categories))
            {
                // Categories keep the CategoryItem objects the category folder stored as Item.
                state.Categories = mfAction
                    .SelectedItems.Select(s => s.Item)
                    .Cast<CategoryItem>()
                    .ToList();
            }

            // The literal matches the date-range folder's Key, and both bounds are replaced
            // together.
            if (action.Key == "DateRange"
                && action is DateRangeFilterAction dra)
            {
                state.From = dra.FromDate;
                state.To = dra.ToDate;
            }

            return state;
        }
    }
}
