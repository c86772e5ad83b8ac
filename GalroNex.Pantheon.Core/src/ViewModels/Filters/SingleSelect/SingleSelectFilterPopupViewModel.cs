/*
 * Backs the single-select filter popup: items come from the folder's fetcher for the passed state,
 * the user marks one through Selection, and completion reports the first selected item with a
 * non-null Item.
 */
using DryIoc;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Filters;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Consts;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect
{
    public sealed class SingleSelectFilterPopupViewModel : BaseFilterPopupViewModel
    {
        #region constructor

        public SingleSelectFilterPopupViewModel(IBaseService baseService) : base(baseService)
        {
        }

        #endregion constructor

        #region Properties

        /// <summary>
        /// Selection always reads as null, so the bound control never holds a current item; the
        /// choice is kept only in each item's IsSelected flag.
        /// </summary>
        public FilterItem Selection
        {
            get => null;
            set
            {
                // Clears every other item before marking the new one, keeping at most one
                // IsSelected flag set; picking the already selected item leaves it selected.
                foreach (var filterItem in FilterItems.Where(filterItem => filterItem != value))
                {
                    filterItem.IsSelected = false;
                }

                value.IsSelected = true;
                OnPropertyChanged(nameof(Selection));
            }
        }

        #endregion Properties

        #region Public methods

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationKeys.FilterFolder,
                    out SingleSelectFilterFolder filterFolder) &&
                navigationParameters.TryGetValue(NavigationKeys.FilterState, out FilterState
                    filterState))
            {
                FilterItems = filterFolder.ItemSourceFetcher(filterState).ToObservableCollection();
            }

            return base.InitializeAwareAsync(navigationParameters);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// If no item is selected, or the selected one has a null Item, SelectedItem is null.
        /// </summary>
        protected override FilterAction GetFilterAction()
        {
            return new SingleSelectFilterAction
            {
                SelectedItem = FilterItems.FirstOrDefault(filterItem =>
                    filterItem.IsSelected && filterItem.Item != null),
                Key = _folderKey
            };
        }

        #endregion Private methods
    }
}
