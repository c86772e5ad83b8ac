/*
 * Drives a popup that lists filter folders from a FilterConfig passed in as a navigation
 * parameter, and lets the user open a per-folder editor, apply the filters or clear them.
 * Selecting a folder opens the popup that matches its concrete type. A checkbox folder is instead
 * toggled and reduced directly. Per-folder counts are then refreshed from FolderFiltersApplied.
 * When a popup returns Completed and the config has a facet updater, the facet state is
 * recomputed. Apply executes the config's command and closes with the current FilterState, while
 * clear swaps in the config returned by ResetFilter(true).
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;
using GalroNex.Pantheon.Models.Filters;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Core.ViewModels.Filters.SearchMacAddress;
using GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect;
using GalroNex.Pantheon.Core.Common.ViewModels;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.ViewModels
{
    public sealed class FilterFoldersPopupPageViewModel : BasePopupViewModel<FilterState>, IInitializeAwareAsync
    {
        /// <summary>
        /// Set only through SetNewConfig; every command handler reads it, so each one needs
        /// InitializeAwareAsync to have received a config first.
        /// </summary>
        private FilterConfig _config;
        /// <summary>
        /// Assigned directly in SetNewConfig, bypassing SetProperty, so UpdateItemsCount raises the
        /// change notification instead.
        /// </summary>
        private List<FilterFolder> _filterFolders;
        private readonly ICommand _selectItemCommand;
        private readonly ICommand _filterCommand;
        private readonly ICommand _clearFiltersCommand;

        public FilterFoldersPopupPageViewModel(IBaseService baseService) : base(baseService)
        {
            _filterCommand = new Command(FilterCommandHandler);
            _clearFiltersCommand = new Command(ClearFiltersCommandHandler);
            _selectItemCommand = new CustomAsyncCommand<FilterFolder>(SelectItemCommandHandlerAsync);
        }

        public List<FilterFolder> FilterFolders
        {
            get => _filterFolders;
            set => SetProperty(ref _filterFolders, value);
        }

        /// <summary>
        /// True when any folder reports more options; false while the folder list is null.
        /// </summary>
        public bool ShowClearButton => FilterFolders?.Exists(y => y.HasMoreOptions) ?? false;

        public ICommand SelectItemCommand => _selectItemCommand;
        public ICommand FilterCommand => _filterCommand;
        public ICommand ClearFiltersCommand => _clearFiltersCommand;

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Without a config parameter nothing is set and the view model stays unconfigured.
            if (navigationParameters.TryGetValue(DependencyConstants.CONFIG_FILTER_PARAM, out FilterConfig config))
                SetNewConfig(config);
            return Task.CompletedTask;
        }

        private void UpdateItemsCount()
        {
            // Skips the refresh until a config has supplied folders.
            if (_filterFolders == null) return;

            // Counts are copied only for keys that match a listed folder; folders with no entry
            // keep their previous count.
            foreach (var kvp in _config.FilterState.FolderFiltersApplied)
            {
                var folder = FilterFolders.Find(x => x.Key == kvp.Key);
                if (folder != null) folder.FilterCount = kvp.Value;
            }

            // The folders are changed in place, so notifications for the list and the clear button
            // are raised explicitly on the main thread without awaiting.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                OnPropertyChanged(nameof(FilterFolders));
                OnPropertyChanged(nameof(ShowClearButton));
            });
        }

        private async Task SelectItemCommandHandlerAsync(FilterFolder item)
        {
            if (item == null) return;

            // The child popup receives the selected folder, the shared config and the result of
            // FilterState.Copy().
            var param = new NavigationParameters { NavigationMode = NavigationMode.Replace };
            param[DependencyConstants.CONFIG_FILTER_FOLDER_PARAM] = item;
            param[DependencyConstants.CONFIG_FILTER_PARAM] = _config;
            param[DependencyConstants.RESULT_FILTER_PARAM] = _config.FilterState.Copy();

            // Stays Cancelled for checkbox folders and for any folder type not matched below, so
            // the facet update is skipped for them.
            var actionResult = FilterPopupActionResult.Cancelled;

            switch (item)
            {
                case MultiSelectFilterFolder multiFolder:
                    actionResult = await PopupService.ShowPopupWithResult<MultiSelectFilterPopupViewModel, FilterPopupActionResult>(param);
                    break;
                case SingleSelectFilterFolder singleFolder:
                    actionResult = await PopupService.ShowPopupWithResult<SingleSelectFilterPopupViewModel, FilterPopupActionResult>(param);
                    break;
                case DateRangeFilterFolder dateRangeFolder:
                    actionResult = await PopupService.ShowPopupWithResult<DateRangeFilterPopupViewModel, FilterPopupActionResult>(param);
                    break;
                case MacAddressFilterFolder macAddressFolder:
                    actionResult = await PopupService.ShowPopupWithResult<MacAddressFilterPopupPageViewModel, FilterPopupActionResult>(param);
                    break;

                // Checkbox folders open no popup: the flag is flipped and the change goes straight
                // through the config's reducer.
                case CheckboxFilter checkboxFilter:
                    checkboxFilter.IsCheckboxChecked = !checkboxFilter.IsCheckboxChecked;
                    var action = new CheckboxFilterAction
                    {
                        Key = checkboxFilter.Key,
                        IsChecked = checkboxFilter.IsCheckboxChecked
                    };
                    _config.Reduce(action);
                    break;
            }

            // Runs for every non-null selection, whatever the popup returned.
            UpdateItemsCount();

            // The facet state is written back onto the config's FilterState only after a Completed
            // result.
            if (actionResult == FilterPopupActionResult.Completed && _config.FacetUpdater != null)
            {
                var filterState = _config.FilterState;
                var facetState = await _config.FacetUpdater(_config.FilterState);
                filterState.CurrentFacetState = facetState;
            }
        }

        private void FilterCommandHandler()
        {
            // Executes the apply command, if one is set, with the current state, then closes the
            // popup and returns that same state.
            _config.ApplyFilterCommand?.Execute(_config.FilterState);
            TrySetResult(_config.FilterState);
        }

        private void ClearFiltersCommandHandler()
        {
            // Passing true to ResetFilter yields a whole new config, and SetNewConfig then
            // re-reads its folders and refreshes the counts.
            var config = _config.ResetFilter(true);
            SetNewConfig(config);
        }

        private void SetNewConfig(FilterConfig config)
        {
            _config = config;
            _filterFolders = _config.Folders;
            UpdateItemsCount();
        }
    }
}
