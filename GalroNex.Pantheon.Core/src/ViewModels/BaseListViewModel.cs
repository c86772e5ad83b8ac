/*
 * Base for list screens. It wires refresh, load-more, sort, filter and apply-filter commands to
 * virtual methods. Every method is a no-op by default, and load-more is disabled, so a subclass
 * overrides only what its screen supports.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.ViewModels
{
    public abstract class BaseListViewModel : BaseViewModel, IRefreshListViewModel, ILoadMoreListViewModel,
        ISortFilterListViewModel
    {
        private bool _isRefreshing;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _refreshCommand;
        /// <summary>
        /// Plain flag with no change notification, read and written through IsRefreshDataInProcess.
        /// </summary>
        private bool _isRefreshDataInProcess;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _loadMoreCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _openSortCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _openFilterCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<FilterState> _applyFilterCommand;

        protected BaseListViewModel(IBaseService baseService, IKeyboardService? keyboardService = default) : base(baseService, keyboardService)
        {
            // The commands wrap virtual methods, so calls reach subclass overrides when they run,
            // even though they are built in this constructor.
            _refreshCommand = new CustomAsyncCommand(ExecuteRefreshCommand);
            // Load-more runs only when CanExecuteLoadMoreCommand returns true.
            _loadMoreCommand = new CustomAsyncCommand(ExecuteLoadMoreCommand, CanExecuteLoadMoreCommand);
            // A lambda is needed because ExecuteOpenSortCommand takes an optional parameter. The
            // command always calls it with setSortModel left at true.
            _openSortCommand = new CustomAsyncCommand(() => ExecuteOpenSortCommand());
            _openFilterCommand = new CustomAsyncCommand(ExecuteOpenFilterCommand);
            // The filter state to apply arrives as the command parameter.
            _applyFilterCommand = new CustomAsyncCommand<FilterState>(ExecuteApplyFilterCommand);
        }
        
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }
        
        public IAsyncCommand RefreshCommand => _refreshCommand;
    
        /// <summary>
        /// Setting this raises no property-changed event, unlike IsRefreshing.
        /// </summary>
        public bool IsRefreshDataInProcess { get => _isRefreshDataInProcess; set => _isRefreshDataInProcess = value; }
        
        public IAsyncCommand LoadMoreCommand => _loadMoreCommand;
        
        public IAsyncCommand OpenSortCommand => _openSortCommand;
        
        public IAsyncCommand OpenFilterCommand => _openFilterCommand;
        
        public IAsyncCommand<FilterState> ApplyFilterCommand => _applyFilterCommand;
        
        /// <summary>
        /// False here keeps load-more off for lists that do no paging.
        /// </summary>
        public virtual bool CanExecuteLoadMoreCommand() => false;

        public virtual Task ExecuteRefreshCommand() => Task.CompletedTask;

        public virtual Task ExecuteLoadMoreCommand() => Task.CompletedTask;

        public virtual Task ExecuteOpenSortCommand(bool setSortModel = true) => Task.CompletedTask;

        public virtual Task ExecuteOpenFilterCommand() => Task.CompletedTask;

        public virtual Task ExecuteApplyFilterCommand(FilterState filterState) => Task.CompletedTask;
    }
}
