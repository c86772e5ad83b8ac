/*
 * Builds the shared list commands (refresh, load-more, sort, filter and apply-filter) once in the
 * constructor and binds each one to a virtual hook. Every hook is a no-op, and load-more's
 * can-execute returns false, so each feature stays inert until a subclass overrides it. The
 * generic subclass overrides the sort, filter and load-more parts.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.Common.ViewModels;

public abstract class BaseListViewModel : BaseViewModel, IRefreshListViewModel, ILoadMoreListViewModel, ISortFilterListViewModel
{
    private bool _isRefreshing;
    public bool IsRefreshing
    {
        get => _isRefreshing;
        set => SetProperty(ref _isRefreshing, value);
    }

    private readonly IAsyncCommand _refreshCommand;
    public IAsyncCommand RefreshCommand => _refreshCommand;
    /// <summary>
    /// A plain auto-property, unlike IsRefreshing, so setting it notifies no bindings.
    /// </summary>
    public bool IsRefreshDataInProcess { get; set; }

    private readonly IAsyncCommand _loadMoreCommand;
    public IAsyncCommand LoadMoreCommand => _loadMoreCommand;

    private readonly IAsyncCommand _openSortCommand;
    public IAsyncCommand OpenSortCommand => _openSortCommand;

    private readonly IAsyncCommand _openFilterCommand;
    public IAsyncCommand OpenFilterCommand => _openFilterCommand;

    private readonly IAsyncCommand<FilterState> _applyFilterCommand;
    public IAsyncCommand<FilterState> ApplyFilterCommand => _applyFilterCommand;

    protected BaseListViewModel(IBaseService baseService,
        IKeyboardService keyboardService = null) : base(baseService, keyboardService)
    {
        // Method groups bound to virtual methods dispatch to the subclass override when the
        // command runs, not to these defaults.
        _refreshCommand = new CustomAsyncCommand(ExecuteRefreshCommand);
        // The predicate is evaluated by the command, so load-more stays disabled unless a subclass
        // overrides CanExecuteLoadMoreCommand.
        _loadMoreCommand = new CustomAsyncCommand(ExecuteLoadMoreCommand, CanExecuteLoadMoreCommand);
        // A lambda is needed because the optional parameter keeps the method group from matching a
        // parameterless delegate; the call passes the default true.
        _openSortCommand = new CustomAsyncCommand(() => ExecuteOpenSortCommand());
        _openFilterCommand = new CustomAsyncCommand(ExecuteOpenFilterCommand);
        _applyFilterCommand = new CustomAsyncCommand<FilterState>(ExecuteApplyFilterCommand);
    }

    public virtual bool CanExecuteLoadMoreCommand() => false;

    public virtual Task ExecuteRefreshCommand() => Task.CompletedTask;

    public virtual Task ExecuteLoadMoreCommand() => Task.CompletedTask;

    public virtual Task ExecuteOpenSortCommand(bool setSortModel = true) => Task.CompletedTask;

    public virtual Task ExecuteOpenFilterCommand() => Task.CompletedTask;

    public virtual Task ExecuteApplyFilterCommand(FilterState filterState) => Task.CompletedTask;
    /// <summary>
    /// No command wraps this hook; the generic subclass calls it after a sort is picked.
    /// </summary>
    public virtual Task ExecuteApplySortCommand(SortModel sortModel) => Task.CompletedTask;

}
