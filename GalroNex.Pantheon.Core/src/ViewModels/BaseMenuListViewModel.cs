/*
 * Base for menu screens that show a paged, sortable and filterable list of T, on top of the
 * company and account header from BaseMenuViewModel. The constructor wires each command to a
 * virtual method, so a subclass supplies refresh, load-more, filter-apply, reload and filter-reset
 * behaviour by overriding it, and the defaults do nothing. Sorting opens a modal, and a returned
 * choice clears Items and reloads before the new SortModel is announced.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.Sort;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.ViewModels
{
    public abstract class BaseMenuListViewModel<T>
        : BaseMenuViewModel, IRefreshListViewModel, ILoadMoreListViewModel, ISortFilterListViewModel
    {
        private ObservableRangeCollection<T> _items;
        /// <summary>
        /// Starts true in the constructor; together with HasItems and IsBusy it gates
        /// LoadMoreCommand.
        /// </summary>
        private bool _canLoadMore;
        private bool _isRefreshing;

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public IAsyncCommand RefreshCommand { get; }

        /// <summary>
        /// Plain auto-property: changing it raises no property-changed notification, unlike
        /// IsRefreshing.
        /// </summary>
        public bool IsRefreshDataInProcess { get; set; }

        public IAsyncCommand LoadMoreCommand { get; }

        public IAsyncCommand OpenSortCommand { get; }

        public IAsyncCommand OpenFilterCommand { get; }

        public IAsyncCommand<FilterState> ApplyFilterCommand { get; }

        public virtual Task ExecuteRefreshCommand() => Task.CompletedTask;

        public virtual Task ExecuteLoadMoreCommand() => Task.CompletedTask;

        public virtual Task ExecuteApplyFilterCommand(FilterState filterState) => Task.CompletedTask;

        /// <summary>
        /// Load-more needs a non-empty list, CanLoadMore set and no busy operation; for example, an
        /// empty Items blocks it even while CanLoadMore is true.
        /// </summary>
        public bool CanExecuteLoadMoreCommand() => HasItems && CanLoadMore && !IsBusy;

        public ObservableRangeCollection<T> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        public bool CanLoadMore
        {
            get => _canLoadMore;
            set => SetProperty(ref _canLoadMore, value);
        }

        /// <summary>
        /// Computed on each read and raises no change notification of its own, even when Items is
        /// replaced.
        /// </summary>
        public bool HasItems => !Items.IsNullOrEmpty();

        public SortModel SortModel { get; set; }

        public List<SortModel> SortModels { get; set; }

        protected BaseMenuListViewModel(
            IBaseService baseService,
            IAuthService authService,
            IKeyboardService keyboardService = null)
            : base(baseService, authService, keyboardService)
        {
            _canLoadMore = true;

            _items = new ObservableRangeCollection<T>();
            // Starts empty; nothing in this class fills it.
            SortModels = new List<SortModel>();

            // The commands take the virtual methods as delegates, so calls dispatch to a
            // subclass's overrides even though the commands are created in the base constructor.
            RefreshCommand = new CustomAsyncCommand(ExecuteRefreshCommand);
            // Passing CanExecuteLoadMoreCommand ties the command's can-execute check to HasItems,
            // CanLoadMore and IsBusy.
            LoadMoreCommand = new CustomAsyncCommand(ExecuteLoadMoreCommand, CanExecuteLoadMoreCommand);

            // OpenSort adapts the parameterised sort method to the parameterless delegate and
            // always passes true.
            OpenSortCommand = new CustomAsyncCommand(OpenSort);
            OpenFilterCommand = new CustomAsyncCommand(ExecuteOpenFilterCommand);
            ApplyFilterCommand = new CustomAsyncCommand<FilterState>(ExecuteApplyFilterCommand);
        }

        public virtual async Task ExecuteOpenSortCommand(bool setSortModel = true)
        {
            var navigationParameters = new NavigationParameters();
            var sortModel = await NavigationService.NavigateForResultAsync<SortModel>(
                nameof(Views.Sort.SortModalView), navigationParameters);

            // A null result means the modal closed without a choice, so the list and the current
            // sort stay untouched.
            if (sortModel != null)
            {
                // With false, the list is still cleared and reloaded, but SortModel keeps its
                // previous value.
                if (setSortModel)
                {
                    SortModel = sortModel;
                }

                // Clearing first makes ReloadData start from an empty list instead of appending to
                // the old order.
                Items.Clear();

                await ReloadData();

                // SortModel is an auto-property that raises nothing itself, so the change is
                // announced here, after the reload finishes.
                RaisePropertyChanged(nameof(SortModel));
            }
        }

        public virtual async Task ExecuteOpenFilterCommand()
        {
            // ResetFilter is called with clearState false; the base version returns null, so the
            // filter page gets a null Filter unless a subclass overrides it.
            var filter = ResetFilter();

            var navigationParameters = new NavigationParameters
            {
                { nameof(BaseFilterViewModel.Filter), filter }
            };

            await NavigationService.NavigateAsync<BaseFilterViewModel>(navigationParameters);
        }

        protected virtual Task ReloadData() => Task.CompletedTask;

        protected virtual GalroNex.Pantheon.Core.Common.Filters.FilterConfig ResetFilter(bool clearState = false) => null;

        private Task OpenSort() => ExecuteOpenSortCommand(true);
    }
}
