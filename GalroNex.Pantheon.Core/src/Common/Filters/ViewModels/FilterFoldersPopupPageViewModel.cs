/*
 * Popup view model listing filter folders and routing a tap on a folder to the matching editor.
 * Multi-select, single-select and date-range folders each open their own result-returning popup.
 * Checkbox folders toggle in place and reduce a CheckboxFilterAction into the config. After each
 * handled tap, per-folder filter counts are copied from the config's FilterState and the bindings
 * are refreshed on the main thread. The Filter command runs the config's apply command and closes
 * the popup with the state as its result. The Clear command replaces the config with a reset one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Filters.DateRange;
using GalroNex.Pantheon.Core.Common.Filters.MultiSelect;
using GalroNex.Pantheon.Core.Common.Filters.SingleSelect;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;
using GalroNex.Shared.Helpers;
using Xamarin.Forms;
using Device = GalroNex.Pantheon.Core.Common.Extensions.DeviceExtensions;

namespace GalroNex.Pantheon.Core.Common.Filters.ViewModels
{
    public class FilterFoldersPopupPageViewModel : BasePopupViewModel<FilterState>, IInitializeAwareAsync
    {
        private readonly IPageTracker pageTracker;
        /// <summary>
        /// Set only through UpdateViewModel; Handle, ApplyFilters and ResetFilters all assume it is
        /// non-null.
        /// </summary>
        private FilterConfig filterConfig;
        private List<FilterFolder> filterFolders;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ICommand selectItemCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ICommand filterCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ICommand clearFiltersCommand;

        public FilterFoldersPopupPageViewModel(IBaseService baseService,IPageTracker pageTracker) : base(baseService)
        {
            this.pageTracker = pageTracker;
            filterCommand = new Command(ApplyFilters);
            clearFiltersCommand = new Command(ResetFilters);
            selectItemCommand = new CustomAsyncCommand<FilterFolder>(Handle);
        }

        public List<FilterFolder> FilterFolders
        {
            get => filterFolders;
            set => SetProperty(ref filterFolders, value);
        }

        /// <summary>
        /// True only when the folder list exists and at least one folder reports HasMoreOptions.
        /// </summary>
        public bool ShowClearButton => FilterFolders?.Any(folder => folder.HasMoreOptions) == true;

        public ICommand SelectItemCommand => selectItemCommand;

        public ICommand FilterCommand => filterCommand;

        public ICommand ClearFiltersCommand => clearFiltersCommand;

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Without a config in the parameters the view model stays empty, and later commands
            // would hit a null config.
            if (!navigationParameters.TryGetValue(ResxLiterals.FilterConfig, out FilterConfig filterConfig))
            {
                return Task.CompletedTask;
            }

            UpdateViewModel(filterConfig);
            return Task.CompletedTask;
        }

        private void UpdateViewModel(FilterConfig filterConfig)
        {
            this.filterConfig = filterConfig;
            // Written to the field rather than the property, so no notification fires here; Update
            // raises it afterward.
            filterFolders = this.filterConfig.Folders;
            Update();
        }
        
        private void Update()
        {
            if (filterFolders == null)
            {
                return;
            }

            // FolderFiltersApplied maps a folder key to its applied count. For example, {"brand":
            // 2} sets FilterCount to 2 on the folder keyed "brand". Keys with no matching folder
            // are skipped, and folders missing from the map keep their previous count.
            foreach (var filterApplied in filterConfig.FilterState.FolderFiltersApplied)
            {
                var currentFolder = filterFolders.FirstOrDefault(folder => folder.Key == filterApplied.Key);
                if (currentFolder != null)
                {
                    currentFolder.FilterCount = filterApplied.Value;
                }
                
            }
            // Posted to the main thread and not awaited, so the notifications may arrive after
            // this method has returned.
            Device.InvokeOnMainThreadAndForget(UpdateBinding);
        }

        private void UpdateBinding()
        {
            OnPropertyChanged(nameof(FilterFolders));
            OnPropertyChanged(nameof(ShowClearButton));
        }

        private async Task Handle(FilterFolder filterFolder)
        {
            if (filterFolder == null)
            {
                return;
            }

            var navigationParameters = new NavigationParameters
            {
                NavigationMode = NavigationMode.Replace
            };
            navigationParameters[ResxLiterals.Folder] = filterFolder;
            navigationParameters[ResxLiterals.FilterConfig] = filterConfig;
            // The popups receive a copy of the state, not the live FilterState object held by the
            // config.
            navigationParameters[ResxLiterals.State] = filterConfig.FilterState.Copy();
            
            // Stays Cancelled for checkbox and unrecognised folders, so those taps never trigger
            // the facet refresh below.
            var result = FilterPopupActionResult.Cancelled;
            if (filterFolder is MultiSelectFilterFolder multiSelectFilterFolder)
            {
                result = await PopupService
                    .ShowPopupWithResult<MultiSelectFilterPopupViewModel, FilterPopupActionResult>(
                        navigationParameters
                    );
            }
            else if (filterFolder is SingleSelectFilterFolder)
            {
                result = await PopupService
                    .ShowPopupWithResult<SingleSelectFilterPopupViewModel, FilterPopupActionResult>(
                        navigationParameters
                    );
            }
            else if (filterFolder is DateRangeFilterFolder)
            {
                result = await PopupService
                    .ShowPopupWithResult<DateRangeFilterPopupViewModel, FilterPopupActionResult>(
                        navigationParameters
                        );
            }
            else if(filterFolder is CheckboxFilter checkboxFilter)
            {
                // The toggle happens first so the action carries the new checked value into
                // Reduce.
                checkboxFilter.IsCheckboxChecked = !checkboxFilter.IsCheckboxChecked;

                var action = new CheckboxFilterAction()
                {
                    Key = checkboxFilter.Key,
                    IsChecked = checkboxFilter.IsCheckboxChecked
                };

                filterConfig?.Reduce(action);
            }

            // Runs for every non-null folder, including unrecognised types, to refresh counts and
            // bindings.
            Update();
            // Facets are fetched again only after a popup reports Completed and the config
            // supplies an updater. The result is stored on the state object captured before the
            // await.
            if (result == FilterPopupActionResult.Completed && filterConfig.FacetUpdater != null)
            {
                var filterState = filterConfig.FilterState;
                var facets = await filterConfig.FacetUpdater(filterConfig.FilterState);
                filterState.CurrentFacetState = facets;
            }
        }

        private void ApplyFilters()
        {
            // The apply command runs before the popup result is set, so a caller awaiting the
            // result sees the state after it has been applied.
            filterConfig.ApplyFilterCommand?.Execute(filterConfig.FilterState);
            TrySetResult(filterConfig.FilterState);
            // Logs only keys with a positive count, joined by the comma literal. For example,
            // {a:2, b:0, c:1} logs "a" and "c". The current page's type name is sent alongside, or
            // null when there is no page.
            AnalyticsService.FilterByTelemetry(string.Join(ResxLiterals.Comma, filterConfig.FilterState.FolderFiltersApplied.Where(d => d.Value > 0).Select(d => d.Key)),
                pageTracker.CurrentPage?.GetType().Name);
        }

        private void ResetFilters()
        {
            // The reset config fully replaces the current one, and its counts and bindings are
            // then refreshed as on first load.
            var updatedConfig = filterConfig.ResetFilter(true);
            UpdateViewModel(updatedConfig);
        }
    }
}
