/*
 * Combines the menu view model with the full list behaviour in one generic class: items,
 * load-more, refresh, sort and filter. It derives from BaseMenuViewModel, so it declares its own
 * fields and builds its own commands from the same kind of virtual hooks. A chosen sort is stored
 * and followed by a call to ReloadData rather than ExecuteApplySortCommand. The filter popup opens
 * only when ResetFilter returns a config. Load-more needs items, a true CanLoadMore and no busy
 * state.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using System.Collections.Generic;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.ViewModels.Filters.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.Common.ViewModels;

public abstract class BaseMenuListViewModel<T> : BaseMenuViewModel, IRefreshListViewModel, ILoadMoreListViewModel, ISortFilterListViewModel
{
    private bool _canLoadMore;
    private ObservableRangeCollection<T> _items;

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

    private bool _isRefreshing;
    public bool IsRefreshing
    {
        get => _isRefreshing;
        set => SetProperty(ref _isRefreshing, value);
    }

    private readonly IAsyncCommand _refreshCommand;
    public IAsyncCommand RefreshCommand => _refreshCommand;
    /// <summary>
    /// Plain auto-property with no notification; it is not read in this class.
    /// </summary>
    public bool IsRefreshDataInProcess { get; set; }

    private readonly IAsyncCommand _loadMoreCommand;
    public IAsyncCommand LoadMoreCommand => _loadMoreCommand;

    /// <summary>
    /// Recomputed from Items on each read, with no change notification of its own.
    /// </summary>
    public bool HasItems => !Items.IsNullOrEmpty();

    private readonly IAsyncCommand _openSortCommand;
    public IAsyncCommand OpenSortCommand => _openSortCommand;

    private readonly IAsyncCommand _openFilterCommand;
    public IAsyncCommand OpenFilterCommand => _openFilterCommand;

    private readonly IAsyncCommand<FilterState> _applyFilterCommand;
    public IAsyncCommand<FilterState> ApplyFilterCommand => _applyFilterCommand;

    public SortModel SortModel { get; set; }
    public List<SortModel> SortModels { get; set; }

    protected BaseMenuListViewModel(IBaseService baseService,
        IAuthService authService,
        IKeyboardService keyboardService = null) : base(baseService, authService, keyboardService)
    {
        // Assigned on the field, so construction raises no property change and load-more begins
        // enabled.
        _canLoadMore = true;
        _items = new ObservableRangeCollection<T>();

        // An empty list rather than null, so the sort popup always gets a list to show.
        SortModels = new();

        _refreshCommand = new CustomAsyncCommand(ExecuteRefreshCommand);
        _loadMoreCommand = new CustomAsyncCommand(ExecuteLoadMoreCommand, CanExecuteLoadMoreCommand);
        // The lambda fills in the optional parameter, which a parameterless delegate cannot take
        // as a method group.
        _openSortCommand = new CustomAsyncCommand(() => ExecuteOpenSortCommand());
        _openFilterCommand = new CustomAsyncCommand(ExecuteOpenFilterCommand);
        _applyFilterCommand = new CustomAsyncCommand<FilterState>(ExecuteApplyFilterCommand);
    }

    public virtual Task ExecuteRefreshCommand() => Task.CompletedTask;

    public virtual Task ExecuteLoadMoreCommand() => Task.CompletedTask;

    /// <summary>
    /// The setSortModel argument is not read here, so both call forms behave the same.
    /// </summary>
    public virtual async Task ExecuteOpenSortCommand(bool setSortModel = true)
    {
        // The sort popup lists the choices with the current one ticked and returns the one
        // picked, or null when closed without a choice.
        var sortModel = await PopupService.ShowPopupWithResult<SortPopupPageViewModel, SortModel>(new NavigationParameters
        {
            { NavigationKeys.SortCriterias, SortModels },
            { NavigationKeys.SelectedSort, SortModel },
        });
        if (sortModel != null)
        {
            SortModel = sortModel;
            // ReloadData takes no token here, and the default does nothing, so a subclass must
            // override it for the new SortModel to change the list.
            await ReloadData();
        }
    }

    public virtual async Task ExecuteOpenFilterCommand()
    {
        // A null config from the default ResetFilter means no popup is shown.
        var filter = ResetFilter();
        if (filter != null)
        {
            // The popup applies the chosen filter through the config's ApplyFilterCommand.
            await PopupService.ShowPopupWithResult<FilterFoldersPopupPageViewModel, FilterState>(new NavigationParameters
            {
                { NavigationKeys.FilterConfig, filter },
            });
        }
    }

    public virtual Task ExecuteApplyFilterCommand(FilterState filterState) => Task.CompletedTask;

    protected virtual Task ReloadData() => Task.CompletedTask;

    protected virtual FilterConfig ResetFilter(bool clearState = false) => null;

    /// <summary>
    /// Not virtual here, so subclasses cannot change the rule. Example: 20 items, CanLoadMore true
    /// and IsBusy false give true; an empty list or a running busy state gives false.
    /// </summary>
    public bool CanExecuteLoadMoreCommand() => HasItems && CanLoadMore && !IsBusy;
}
