/*
 * Backs a searchable bank dropdown: typing into Text filters Items into Suggestions and shows or
 * hides the list, and choosing an entry records it and reports it through ValueObtainedCommand.
 * Tapping a suggestion, pressing return and clearing the text all end in that same report. The
 * Text setter, ItemTappedAsync and ResetManager call one another, so the order of assignments
 * inside them matters.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    public sealed class SearchDropdownComponentManager : ObservableObject, ISearchDropdownComponentManager, ISearchService
    {
        string textValue;
        BankCodesSuggestion bankSelected;
        IEnumerable<BankCodesSuggestion> itemsSource;
        IEnumerable suggestionsValue;
        bool suggestionsVisible;

        public SearchDropdownComponentManager(ITranslator translator)
        {
            this.Placeholder = translator.Translate(Strings.BANKS_AND_BRANCHES_DROPDOWN);
            ReturnCommand = new CustomAsyncCommand(ReturnButtonPressed);
            SuggestionSelectedCommand = new CustomAsyncCommand<BankCodesSuggestion>(ItemTappedAsync);
        }

        public IAsyncCommand ReturnCommand { get; }

        public IAsyncCommand<object> ValueObtainedCommand { get; set; }

        public ICommand TextChangedCommand { get; set; }

        public IAsyncCommand<BankCodesSuggestion> SuggestionSelectedCommand { get; }

        public string Placeholder { get; set; }

        public Color PlaceholderColor { get; }

        public System.Action AfterTextQueryFinish { get; set; }

        public IEnumerable<BankCodesSuggestion> Items
        {
            get => itemsSource;
            set => SetProperty(ref itemsSource, value);
        }

        public IEnumerable Suggestions
        {
            get => suggestionsValue;
            set => SetProperty(ref suggestionsValue, value);
        }

        public bool SuggestionsVisible
        {
            get => suggestionsVisible;
            set => SetProperty(ref suggestionsVisible, value, onChanged: OnSuggestionsVisibleChanged);
        }

        public string Text
        {
            get => textValue;
            set
            {
                // SetProperty returns true only when the value changed, so the list's visibility
                // is updated only on a real edit.
                if (SetProperty(ref textValue, value))
                {
                    SuggestionsVisible = !string.IsNullOrEmpty(textValue);
                }

                // Blank text goes through the tap handler too, so clearing the field follows the
                // same selection path as a tap.
                if (string.IsNullOrWhiteSpace(textValue))
                    SuggestionSelectedCommand.SafeExecute();

                // With fewer than two characters the full list shows; for example "A" lists every
                // item, while "AB" keeps only items whose Value contains "AB", matched
                // case-sensitively.
                if ((textValue?.Length ?? 0) < 2)
                {
                    this.Suggestions = this.Items;
                }
                else
                {
                    this.Suggestions = this.Items?.Where(_ => _.Value.Contains(textValue)).ToList();
                }
            }
        }

        private void OnSuggestionsVisibleChanged()
        {
            if (string.IsNullOrEmpty(Text))
                this.Suggestions = this.Items;
        }

        Task ItemTappedAsync(BankCodesSuggestion item)
        {
            // Kept so that ReturnButtonPressed can report the last choice again later.
            bankSelected = item;
            if (item != null)
                Text = item.Value;
            // This must come after Text is assigned, because that assignment goes through the Text
            // setter, which can show the list again.
            SuggestionsVisible = false;

            ValueObtainedCommand.SafeExecute(item);

            return Task.CompletedTask;
        }

        Task ReturnButtonPressed()
        {
            ValueObtainedCommand.SafeExecute(bankSelected);

            return Task.CompletedTask;
        }

        public void ResetManager()
        {
            // Clearing Text runs the setter, which can run the tap path, so the selection is
            // cleared afterwards.
            this.Text = null;
            this.bankSelected = null;
            this.SuggestionsVisible = false;
        }
    }
}
