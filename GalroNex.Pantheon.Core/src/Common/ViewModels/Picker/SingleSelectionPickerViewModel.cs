/*
 * Specializes the base picker so that at most one item is chosen. A tap first clears every
 * selection and then lets the base handle the item. The confirm button is enabled only while some
 * item is selected. On completion, the selected item's raw Item goes to DataSelectionConfirmed. An
 * optional "none" entry can sit at the top of the list.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using Xamarin.CommunityToolkit.ObjectModel.Internals;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker
{
    public class SingleSelectionPickerViewModel : BasePickerPageViewModel
    {
        public SingleSelectionPickerViewModel(
            IBaseService baseService,
            IDebounceDispatcher debounceDispatcher)
            : base(baseService, debounceDispatcher)
        {
        }

        public bool HideCloseButton { get; set; }

        /// <summary>
        /// Adds the requirement that at least one item is selected; the base requirement must hold
        /// too.
        /// </summary>
        public override bool CanExecuteCompleteSelectionCommand =>
            base.CanExecuteCompleteSelectionCommand && OriginalSelectableItemsSource.Exists(h => h.IsSelected);

        protected override void InsertNoneOptionIntoItemSource(bool hasNone)
        {
            if (hasNone)
            {
                // Inserted at index 0. Its IsSelected is computed before the insert, so it starts
                // selected only when no other item is selected. Its Item is an empty string, so
                // choosing it confirms with string.Empty rather than null.
                OriginalSelectableItemsSource.Insert(0, new PickerSelectableItem
                {
                    Id = Guid.NewGuid().ToString(),
                    Item = string.Empty,
                    Title = Translator.Translate(Constants.ResourceKeys.PickerNoneOption),
                    IsSelected = !OriginalSelectableItemsSource.Exists(h => h.IsSelected)
                });
            }
        }

        protected override async Task ExecuteCompleteSelectionCommand()
        {
            await base.ExecuteCompleteSelectionCommand();
            
            // Find returns the first selected item. If none is selected, the command is executed
            // with null.
            var selected = OriginalSelectableItemsSource.Find(h => h.IsSelected);
            Config.DataSelectionConfirmed?.Execute(selected?.Item);
        }

        protected override async Task ExecuteItemSelectedCommand(PickerSelectableItem selectableItem)
        {
            // Clears every selection before the base handler runs, so no earlier selection
            // survives the tap.
            OnlyOneSelectable();
            await base.ExecuteItemSelectedCommand(selectableItem);
            // Has to be called after selection to update IsEnabled status.
            ((BaseCommand<object>)CompleteSelectionCommand)?.RaiseCanExecuteChanged();
        }

        private void OnlyOneSelectable()
        {
            foreach (var originalSelectableItem in OriginalSelectableItemsSource)
            {
                originalSelectableItem.IsSelected = false;
            }
        }
    }

    public sealed class SingleSelectWithDescriptionPickerViewModel : SingleSelectionPickerViewModel
    {
        public SingleSelectWithDescriptionPickerViewModel(
            IBaseService baseService,
            IDebounceDispatcher debounceDispatcher)
            : base(baseService, debounceDispatcher)
        {
            // Overrides the confirm button text after the base constructors have run.
            ButtonText = Translator.Translate(Constants.ResourceKeys.Next, default, LetterCase.Default);
        }
    }
}
