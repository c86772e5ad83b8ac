/*
 * Runs a picker page where many rows can be selected, enforcing the optional minimum and maximum
 * from MultiPickerParameters. Each tap counts selections in the full item list, applies the
 * selection through the base class, then disables or re-enables unselected rows in both the full
 * and the displayed lists. Completion stays enabled only while the minimum is met and can be
 * vetoed by an async callback.
 */
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker;

public sealed class MultiSelectionPickerViewModel : BasePickerPageViewModel
{
    public MultiSelectionPickerViewModel(
        IBaseService baseService,
        IDebounceDispatcher debounceDispatcher
    )
    : base(baseService, debounceDispatcher)
    {
    }

    /// <summary>
    /// Adds the minimum rule on top of the base check, counting in the full list rather than the
    /// displayed one; with a minimum of 2 and one item selected, completion stays disabled.
    /// </summary>
    public override bool CanExecuteCompleteSelectionCommand
    {
        get
        {
            if (base.CanExecuteCompleteSelectionCommand)
            {
                if (Config is MultiPickerParameters config &&
                    config.MinRowThatCanBeSelected is not null)
                {
                    return OriginalSelectableItemsSource.Count(x => x.IsSelected) >= config.MinRowThatCanBeSelected;
                }

                return true;
            }

            return false;
        }
    }

    protected override async Task InitCollection(
        IEnumerable source,
        bool updateItemSource = false,
        bool isSearch = false,
        bool hasNone = false)
    {
        await base.InitCollection(source, updateItemSource, isSearch, hasNone);

        // Once the items are built, unselected rows are disabled if the maximum is already
        // reached.
        this.ItemsOverLimit(OriginalSelectableItemsSource);
    }

    protected override void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        base.ItemsSource_CollectionChanged(sender, e);

        // Rows that appear in the displayed list after the limit is reached are disabled as well.
        this.ItemsOverLimit(ItemsSource);
    }

    /// <summary>
    /// Inserts no row; this only re-evaluates whether completion can run.
    /// </summary>
    protected override void InsertNoneOptionIntoItemSource(bool hasNone)
    {
        CompleteSelectionCommand.RaiseCanExecuteChanged();
    }

    protected override async Task ExecuteItemSelectedCommand(PickerSelectableItem selectableItem)
    {
        // Config must be MultiPickerParameters here, otherwise config is null and reading the
        // maximum throws.
        var config = Config as MultiPickerParameters;
        if (!config.MaxRowThatCanBeSelected.HasValue)
        {
            await SelectItemAndRefreshAsync(selectableItem);
        }
        else
        {
            var isSelect = !selectableItem.IsSelected;
            var lastItems = OriginalSelectableItemsSource?.ToArray();
            if (lastItems is not null)
            {
                // Predicts the count after this tap: with a maximum of 3 and 2 selected, tapping
                // an unselected row gives 3, so it is selected and every other unselected row is
                // disabled.
                var currentSelected = lastItems.Count(x => x.IsSelected);
                if (isSelect)
                {
                    currentSelected++;
                }
                else
                {
                    currentSelected--;
                }

                if (currentSelected == config.MaxRowThatCanBeSelected)
                {
                    await SelectItemAndRefreshAsync(selectableItem);
                    this.DisableUnchockedItems(lastItems);
                    this.DisableUnchockedItems(ItemsSource?.ToArray());
                }
                else if (currentSelected > config.MaxRowThatCanBeSelected)
                {
                    selectableItem.IsSelected = true;
                    await SelectItemAndRefreshAsync(selectableItem);
                    this.DisableUnchockedItems(lastItems);
                    this.DisableUnchockedItems(ItemsSource?.ToArray());
                }
                else
                {
                    // Below the maximum, disabled rows are enabled again before the tap applies,
                    // so deselecting one of 3 selected rows frees the rest.
                    this.UnselectAvailableItems(lastItems);
                    this.UnselectAvailableItems(ItemsSource?.ToArray());
                    await SelectItemAndRefreshAsync(selectableItem);
                }
            }
        }
    }

    protected override async Task ExecuteCompleteSelectionCommand()
    {
        var completeSelectionConfirmed = true;
        var selectedValues = OriginalSelectableItemsSource
           .Where(x => x.IsSelected)
           .Select(y => y.Item)
           .ToList();

        // A false result cancels both the base completion and the DataSelectionConfirmed command.
        if (Config is MultiPickerParameters config &&
            config.UnselectionConfirming is not null)
        {
            completeSelectionConfirmed = await config.UnselectionConfirming(selectedValues);
        }

        if (completeSelectionConfirmed)
        {
            await base.ExecuteCompleteSelectionCommand();
            Config.DataSelectionConfirmed?.Execute(selectedValues);
        }
    }

    private void ItemsOverLimit(IEnumerable<PickerSelectableItem> items)
    {
        // The lifted comparison is false when the list or the maximum is null, so nothing is
        // disabled without a limit.
        if (OriginalSelectableItemsSource?.Count(x => x.IsSelected) >= (Config as MultiPickerParameters)?.MaxRowThatCanBeSelected)
        {
            // Only disable unselected items
            this.DisableUnchockedItems(items?.ToArray());
        }
    }

    /// <summary>
    /// Selected rows stay enabled.
    /// </summary>
    private void DisableUnchockedItems(PickerSelectableItem[] items)
    {
        if (items is not null)
        {
            foreach (var item in items)
            {
                if (!item.IsSelected)
                {
                    item.IsDisabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Only clears IsDisabled; selection states are left unchanged.
    /// </summary>
    private void UnselectAvailableItems(PickerSelectableItem[] items)
    {
        if (items is not null)
        {
            foreach (var item in items)
            {
                if (item.IsDisabled)
                {
                    item.IsDisabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Raising CanExecuteChanged after every selection keeps the minimum check current.
    /// </summary>
    private async Task SelectItemAndRefreshAsync(PickerSelectableItem selectableItem)
    {
        await base.ExecuteItemSelectedCommand(selectableItem);
        CompleteSelectionCommand?.RaiseCanExecuteChanged();
    }
}
