/*
 * Produces the next features filter state from a checkbox action: it takes a copy of the old
 * state, then adds the action's key when checked or removes it when unchecked.
 */
using System;
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Search;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Filters
{
    public static class FeaturesFilterReducer
    {
        public static FeaturesFilterState Reduce(FilterState oldState, FilterAction action)
        {
            if (!(oldState is FeaturesFilterState state) || !(action is CheckboxFilterAction featureAction))
            {
                throw new ArgumentException($"{nameof(oldState)} and {nameof(action)}");
            }

            // Changes are made on the result of Copy, not on the incoming oldState object.
            var newState = oldState.Copy() as FeaturesFilterState;
            // The Contains check keeps keys unique, so ticking an already selected feature leaves
            // the list unchanged.
            if (featureAction.IsChecked && !newState.SelectedFeatures.Contains(featureAction.Key))
            {
                newState.SelectedFeatures.Add(featureAction.Key);
            }

            if (!featureAction.IsChecked && newState.SelectedFeatures.Contains(featureAction.Key))
            {
                // RemoveAll drops every entry equal to the key, not just the first.
                newState.SelectedFeatures.RemoveAll(selected => selected.Equals(featureAction.Key));
            }

            return newState;
        }
    }
}
