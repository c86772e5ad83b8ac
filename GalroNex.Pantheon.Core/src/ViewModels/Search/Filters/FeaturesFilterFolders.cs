/*
 * Builds a checkbox filter for one centre feature option. The title and key come from the option,
 * and the selector later reads a filter state to decide whether the box is ticked.
 */
using System;
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Search;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Filters
{
    public static class FeaturesFilterFolders
    {
        public static CheckboxFilter FromFeature(CentreFeatureFilterOptions option, bool isChecked = false)
        {
            return new CheckboxFilter
            {
                Title = option.Name,
                Key = option.Id,
                IsCheckboxChecked = isChecked,
                CheckboxSelector = (FilterState state) =>
                {
                    // The selector accepts only a FeaturesFilterState; any other state type throws
                    // rather than reporting the box as unchecked.
                    if (!(state is FeaturesFilterState filterState))
                    {
                        throw new ArgumentException(typeof(FeaturesFilterState) + " expected");
                    }

                    return filterState.SelectedFeatures.Contains(option.Id);
                }
            };
        }
    }
}
