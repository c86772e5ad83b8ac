/*
 * Adds typed list state to the non-generic list view model: an item collection, a load-more flag
 * and the current and available sort choices. The base class builds the commands, and this class
 * supplies the parts that need the item type. Load-more is allowed only when there are items, more
 * may load and nothing is busy. After a sort choice it stores the result and hands it to
 * ExecuteApplySortCommand. A subclass opts into filtering by returning a config from ResetFilter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.ViewModels.Filters.ViewModels;

namespace GalroNex.Pantheon.Core.Common.ViewModels;

public abstract class BaseListViewModel<T> : BaseListViewModel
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

    /// <summary>
    /// Computed from Items on each read and not raised through SetProperty, so it has no change
    /// notification of its own.
    /// </summary>
    public bool HasItems => !Items.IsNullOrEmpty();

    public SortModel SortModel { get; set; }
    public List<SortModel> SortModels { get; set; }

    protected BaseListViewModel(IBaseService baseService,
        IKeyboardService keyboardService = null) : base(baseService, keyboardService)
    {
        // Set on the field, not the property, so construction raises no property change and
        // load-more starts enabled.
        _canLoadMore = true;
        _items = new ObservableRangeCollection<T>();

        // Starts as an empty list so the sort popup never receives a null list of choices.
        SortModels = new();
    }

    /// <summary>
    /// All three must hold, so an empty list blocks load-more (no items yet, load-more is false)
    /// even while CanLoadMore is still true.
    /// </summary>
    public override bool CanExecuteLoadMoreCommand() => HasItems && CanLoadMore && !IsBusy;

    public override async Task ExecuteOpenSortCommand(bool setSortModel = true)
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
            // The base ExecuteApplySortCommand does nothing, so a chosen sort only has an effect
            // when a subclass overrides it.
            await ExecuteApplySortCommand(sortModel);
        }
    }

    public override async Task ExecuteOpenFilterCommand()
    {
        // The default returns null, which skips the popup, so the filter button does nothing until
        // ResetFilter is overridden.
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

    protected virtual Task ReloadData(CancellationToken cancellationToken = default) => Task.CompletedTask;

    protected virtual FilterConfig ResetFilter(bool clearState = false) => null;
}
