/*
 * Backs a popup for a multi-select filter. Initialization builds the item list and read-only flag
 * from the folder and filter state, then continues in the base class. Taps toggle an item's
 * selection in place. GetFilterAction packages the selected items and the full list under the
 * folder key.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using System.Linq;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Filters.MultiSelect
{
    public class MultiSelectFilterPopupViewModel : BaseFilterPopupViewModel
    {
        public MultiSelectFilterPopupViewModel(IBaseService baseService) : base(baseService)
        {
        }

        /// <summary>
        /// The getter always returns null, so no selection is held. Each assignment flips the
        /// tapped item's IsSelected and raises a change notice for FilterItems.
        /// </summary>
        public FilterItem Selection
        {
            get => null;
            set
            {
                value.IsSelected = !value.IsSelected;          
                OnPropertyChanged(nameof(FilterItems));
            }
        }

        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => SetProperty(ref _isReadOnly, value);
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue<MultiSelectFilterFolder>(Constants.NavigationParameterNames.FilterFolder, out var filterFolder)
                && navigationParameters.TryGetValue<FilterState>(Constants.NavigationParameterNames.FilterState, out var filterState))
            {
                // A folder without IsReadOnlyFetcher is always editable.
                IsReadOnly = filterFolder.IsReadOnlyFetcher != null && filterFolder.IsReadOnlyFetcher(filterState);

                // ToList stores the fetched items once, so later toggles change these same item
                // objects.
                FilterItems = filterFolder.ItemSourceFetcher(filterState).ToList();
            }

            return base.InitializeAwareAsync(navigationParameters);
        }

        protected override FilterAction GetFilterAction()
        {
            return new MultiSelectFilterAction
            {
                SelectedItems = FilterItems.Where(d => d.IsSelected).ToList(),
                AllItems = FilterItems,
                Key=_folderKey
            };
        }
    }
}
