/*
 * Adds typed items, a more-pages flag and sort options to the list base. Opening sort shows a
 * modal sort page with the available SortModels, stores the chosen model and calls ReloadData.
 * Opening the filter asks ResetFilter for a configuration and shows the advanced filter page with
 * it.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.Sort;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.ViewModels
{
    public abstract class BaseListViewModel<T> : BaseListViewModel
    {
        private bool _hasMore;
        private ObservableRangeCollection<T> _items;
        private SortModel? _currentSortSelected;
        private List<SortModel> _listSortSelected;

        protected BaseListViewModel(IBaseService baseService, IKeyboardService? keyboardService = default) : base(baseService, keyboardService)
        {
            // Starts true so paging is allowed once the first items arrive.
            _hasMore = true;
            _items = new ObservableRangeCollection<T>();
            SortModels = new List<SortModel>();
        }
        
        public ObservableRangeCollection<T> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
        
        public bool CanLoadMore
        {
            get => _hasMore;
            set => SetProperty(ref _hasMore, value);
        }

        /// <summary>
        /// Computed from Items and not raised as a changed property on its own.
        /// </summary>
        public bool HasItems => !Items.IsNullOrEmpty();

        public SortModel? SortModel { get => _currentSortSelected; set => _currentSortSelected = value; }

        public List<SortModel> SortModels { get => _listSortSelected; set => _listSortSelected = value; }

        /// <summary>
        /// Example: with items loaded, CanLoadMore true and IsBusy false, this returns true; if any
        /// of the three fails, it returns false.
        /// </summary>
        public override bool CanExecuteLoadMoreCommand() => HasItems && CanLoadMore && !IsBusy;

        public override async Task ExecuteOpenSortCommand(bool setSortModel = true)
        {
            var navigationParameters = new NavigationParameters
            {
                {NavigationParameterKey.ListOfSortModels, SortModels},
            };

            // Passing false skips the modal and reloads with the current SortModel.
            if (setSortModel)
            {
                var sortModel = await NavigationService.GoToModalAsync<SortModel>(PageAlias.SortPage, navigationParameters);
                
                // The modal's result replaces the current choice before ReloadData runs, so the
                // reload uses it.
                SortModel = sortModel;
            }
            
            await ReloadData();
        }

        public override async Task ExecuteOpenFilterCommand()
        {
            // Called with clearState false. The default implementation returns null, and that null
            // is passed to the filter page as is.
            var filterConfig = ResetFilter();
            
            var navigationParameters = new NavigationParameters
            {
                {NavigationParameterKey.FilterConfig, filterConfig},
            };

            await NavigationService.GoToModalAsync(PageAlias.AdvancedFilterPage, navigationParameters);
        }

        /// <summary>
        /// Subclasses override this to fetch data with the current sort.
        /// </summary>
        protected virtual Task ReloadData(CancellationToken cancellationToken = default) => Task.CompletedTask;
        
        protected virtual FilterConfig? ResetFilter(bool clearState = false) => default;
    }
}
