/*
 * Popup view model for picking one item from a single-select folder. On initialization it builds
 * FilterItems from the folder's item fetcher and the state passed in navigation. Setting Selection
 * keeps exactly one item marked. When the base class asks for the result, it packages the marked
 * item as a SingleSelectFilterAction.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Shared.Helpers;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Filters.SingleSelect
{
    public class SingleSelectFilterPopupViewModel : BaseFilterPopupViewModel
    {
        public SingleSelectFilterPopupViewModel(IBaseService baseService) : base(baseService)
        {
        }

        /// <summary>
        /// Write-only in practice: the getter always yields null, so a binding cannot read the
        /// current choice back from here.
        /// </summary>
        public new FilterItem Selection
        {
            get => null;
            set
            {
                // Every item is unmarked before the new one is marked; a null value throws only
                // after this loop, leaving nothing selected.
                foreach (var item in FilterItems)
                {
                    item.IsSelected = false;
                }

                value.IsSelected = true;
                OnPropertyChanged(nameof(Selection));
            }
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Both the folder and the state must be present; otherwise FilterItems keeps whatever
            // value it already had.
            if (navigationParameters.TryGetValue(
                    ResxLiterals.Folder,
                    out SingleSelectFilterFolder singleSelectFilterFolder
                )
                && navigationParameters.TryGetValue(ResxLiterals.State, out FilterState filterState)
               )
            {
                FilterItems = singleSelectFilterFolder.ItemSourceFetcher(filterState).ToList();
            }

            return base.InitializeAwareAsync(navigationParameters);
        }

        protected override FilterAction GetFilterAction()
        {
            // Picks the first marked item whose Item is non-null, so a marked item with a null
            // Item gives a null SelectedItem.
            return new SingleSelectFilterAction
            {
                SelectedItem = FilterItems.FirstOrDefault(item => item.IsSelected && item.Item != null),
                Key = _folderKey
            };
        }
    }
}
