using System.Collections.ObjectModel;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Filters;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Filters
{
    /// <summary>
    /// Base of the popups that edit one filter folder. Completing hands the subclass's filter
    /// action to the reducer passed in (the filter config) and closes with Completed; closing
    /// otherwise leaves the filter state untouched.
    /// </summary>
    public abstract class BaseFilterPopupViewModel : BasePopupViewModel<FilterPopupActionResult>
    {
        protected string _folderKey;
        private IFilterReducer _reducer;
        private ObservableCollection<FilterItem> _filterItems = new ObservableCollection<FilterItem>();

        protected BaseFilterPopupViewModel(IBaseService baseService) : base(baseService)
        {
            CompleteCommand = new CustomAsyncCommand(CompleteAsync, () => CanExecuteCompleteCommand);
        }

        public IAsyncCommand CompleteCommand { get; }

        public ObservableCollection<FilterItem> FilterItems
        {
            get => _filterItems;
            set => SetProperty(ref _filterItems, value);
        }

        protected virtual bool CanExecuteCompleteCommand => true;

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationKeys.FilterFolder, out FilterFolder folder))
            {
                _folderKey = folder.Key;
                Title = folder.Title;
            }

            navigationParameters.TryGetValue(NavigationKeys.FilterConfig, out _reducer);

            return base.InitializeAwareAsync(navigationParameters);
        }

        protected abstract FilterAction GetFilterAction();

        private async Task CompleteAsync()
        {
            if (_reducer?.IsAsyncOperation == true)
            {
                await _reducer.ReduceAsync(GetFilterAction());
            }
            else
            {
                _reducer?.Reduce(GetFilterAction());
            }

            TrySetResult(FilterPopupActionResult.Completed);
        }
    }
}
