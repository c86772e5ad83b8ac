/*
 * Lets the user change the language chosen for each contact in a list passed in by the previous
 * screen. On initialization the incoming contacts go into Contacts, a second collection holds them
 * too, and a per-index snapshot records their languages; the available languages arrive as well.
 * Choosing a contact opens a language picker, and confirming a choice writes that language
 * straight onto the contact. Done goes back with the current contacts, while any other back
 * navigation first restores the snapshot languages and sends those instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using System.Linq;
using static GalroNex.Pantheon.Core.Constants.StringConstants.Keys;
using static GalroNex.Pantheon.Core.Constants.StringConstants.Resources;
using static GalroNex.Pantheon.Core.Constants.StringConstants.Names;

namespace GalroNex.Pantheon.Core.ViewModels.Bookings
{
    public class ChangeLanguagePreferencesViewModel : BaseViewModel
    {
        ExtendedObservableRangeCollection<ContactLanguage> contacts;
        ObservableRangeCollection<ContactLanguage> previousContacts;
        readonly IAsyncCommand<ContactLanguage> selectContactLanguageCommand;
        readonly IAsyncCommand doneCommand;
        IList<Language> languages;
        /// <summary>
        /// Starts empty so the restore loop runs zero times when no contacts arrived; going back
        /// then sends an empty list.
        /// </summary>
        IList<Language> previousLanguages = new List<Language>();

        public ChangeLanguagePreferencesViewModel(IBaseService baseService) : base(baseService)
        {
            Contacts = new ExtendedObservableRangeCollection<ContactLanguage>();
            PreviousContacts = new ObservableRangeCollection<ContactLanguage>();
            Languages = new List<Language>();

            selectContactLanguageCommand = new CustomAsyncCommand<ContactLanguage>(SelectContactLanguageAsync);
            doneCommand = new CustomAsyncCommand(DoneCommandExecuteAsync);
        }

        public ExtendedObservableRangeCollection<ContactLanguage> Contacts { get => contacts; set => contacts = value; }
        public ObservableRangeCollection<ContactLanguage> PreviousContacts { get => previousContacts; set => previousContacts = value; }
        public IAsyncCommand<ContactLanguage> SelectContactLanguageCommand => selectContactLanguageCommand;
        public IAsyncCommand DoneCommand => doneCommand;
        public IList<Language> Languages { get => languages; set => languages = value; }
        /// <summary>
        /// Computed from Contacts, so it raises no change notice of its own and whoever fills
        /// Contacts must announce it.
        /// </summary>
        public bool HasContacts => Contacts.Count > 0;
        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(ContactLanguages, out List<ContactLanguage> con))
            {
                Contacts.AddRange(con);
                PreviousContacts = new ObservableRangeCollection<ContactLanguage>(con);
                // Snapshot of each contact's language on arrival, aligned by index with
                // PreviousContacts; the restore on back relies on that order.
                previousLanguages = con.Select(c => c.SelectedLanguage).ToList();
                // Needed because AddRange doesn't notify HasContacts.
                OnPropertyChanged(nameof(HasContacts));
            }

            // Without this parameter Languages stays the empty list from the constructor and the
            // picker has nothing to offer.
            if (navigationParameters.TryGetValue(LanguagesString, out IList<Language> languages))
            {
                Languages = languages;
            }

            return base.InitializeAwareAsync(navigationParameters);
        }
        async Task SelectContactLanguageAsync(ContactLanguage contactLanguage)
        {
            // The picker reads Languages, wrapped as a response with status 200, when it asks for
            // items. An item counts as selected when both its CultureName and DisplayName match
            // the contact's current language, so a distinct Language instance with the same values
            // still shows as selected. A contact with no language has nothing selected.
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(Languages, 200)),
                TitleSelector = (x) => ((Language)x).DisplayName,
                SelectedItems = new List<Language> { contactLanguage.SelectedLanguage },
                CheckIsSelectedFunc = (x) => contactLanguage.SelectedLanguage != null &&
                    x is Language lang &&
                    contactLanguage.SelectedLanguage.CultureName == lang.CultureName &&
                    contactLanguage.SelectedLanguage.DisplayName == lang.DisplayName,
            };

            // Writes the choice onto the contact passed to the command, then reports that item as
            // updated through Contacts on the main thread without waiting for it.
            pickerParameters.DataSelectionConfirmed = new Command<Language>(language =>
            {
                contactLanguage.SelectedLanguage = language;
                DeviceExtensions.InvokeOnMainThreadAndForget(() => Contacts.RaiseItemUpdated(contactLanguage));
            });


            var navigationParameters = new NavigationParameters
            {
                { Parameters.PickerParameters, pickerParameters },
                { Parameters.Title, Translator[PromptLanguages] },
                { IsTitleColonRequired, true },
                { PlaceholderValue, Translator[SearchForLanguage] },
            };

            // The awaited call returns no selection; the choice is applied only through
            // DataSelectionConfirmed.
            await NavigationService.NavigateAsync<LanguagePickerViewModel>(navigationParameters);
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.NavigationMode == NavigationMode.Back && !navigationParameters.ContainsKey(ContactLanguages))
            {
                // Going back hands the previous screen the list captured on arrival instead of the
                // edited one, so leaving without Done returns the contacts it was given. This runs
                // only for back navigation without the contacts Done sends, which keeps it from
                // overriding them.
                for (var i = 0; i < PreviousContacts.Count && i < previousLanguages.Count; i++)
                {
                    // Bounded by both counts so lists of different length can't index out of
                    // range; with 3 contacts and 3 saved languages, contact i gets back
                    // previousLanguages[i].
                    PreviousContacts[i].SelectedLanguage = previousLanguages[i];
                }

                // Sends a plain list copy of the collection under the same key the screen received
                // its contacts with.
                navigationParameters.Add(ContactLanguages, PreviousContacts.ToList());
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        async Task DoneCommandExecuteAsync()
        {
            // Hands back the edited contacts as a plain list under the key this screen read them
            // from.
            var navigationParameters = new NavigationParameters
            {
                { ContactLanguages, Contacts.ToList() }
            };

            await NavigationService.NavigateBackAsync(navigationParameters);
        }
    }
}
