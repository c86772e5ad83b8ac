/*
 * Lets the user change the selected language of each contact received through navigation, then
 * hands the contact list back to the previous screen. On arrival the contacts go into both
 * Contacts and PreviousContacts, and each contact's current language is saved in a separate
 * snapshot. Each contact is edited on a picker screen, which writes the chosen language straight
 * onto that contact object. Done returns the edited list. Leaving by back navigation writes the
 * snapshot onto the contacts before returning them. Both collections hold the same contact
 * objects, so it is the snapshot, not PreviousContacts, that keeps the original choices.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using RCS = GalroNex.Pantheon.Core.Constants.ResourceStringsConstants;

namespace GalroNex.Pantheon.Core.ViewModels.Booking
{
    public sealed class ChangeLanguagePreferencesViewModel : BaseViewModel
    {
        #region Constructors

        public ChangeLanguagePreferencesViewModel(IBaseService baseService) : base(baseService)
        {
            // The extended collection type is used so that a single edited contact can be
            // announced with RaiseItemUpdated.
            Contacts = new ExtendedObservableRangeCollection<ContactLanguage>();
            PreviousContacts = new ObservableRangeCollection<ContactLanguage>();
            Languages = new List<Language>();
            SelectContactLanguageCommand = new CustomAsyncCommand<ContactLanguage>(OnSelectLanguageCommandAsync);
            DoneCommand = new CustomAsyncCommand(OnDoneCommandAsync);
        }

        #endregion

        #region Properties

        public ExtendedObservableRangeCollection<ContactLanguage> Contacts { get; set; }

        public ObservableRangeCollection<ContactLanguage> PreviousContacts { get; set; }

        public IAsyncCommand<ContactLanguage> SelectContactLanguageCommand { get; }

        public IAsyncCommand DoneCommand { get; }
        
        public IList<Language> Languages { get; set; }

        /// <summary>
        /// Holds one entry per contact, in arrival order, and may contain nulls. Its indices line
        /// up with PreviousContacts for the restore loop.
        /// </summary>
        private List<Language> _previousLanguages = new List<Language>();
        
        public bool HasContacts => Contacts.Count > 0;

        #endregion

        #region Overrides

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(RCS.Contacts, out List<ContactLanguage> contacts))
            {
                Contacts.AddRange(contacts);
                PreviousContacts = new ObservableRangeCollection<ContactLanguage>(contacts);
                // A snapshot is required because PreviousContacts holds the same objects that the
                // picker mutates. The ?. operator maps a null contact to a null language, so
                // positions still match.
                _previousLanguages = contacts.Select(c => c?.SelectedLanguage).ToList();
                // HasContacts is computed and raises no notification of its own, so it is
                // signalled by name once Contacts has been filled.
                OnPropertyChanged(RCS.HasContacts);
            }

            // When no languages are passed, the list stays empty and the picker offers nothing.
            if (navigationParameters.TryGetValue(RCS.Languages, out IList<Language> languages))
            {
                Languages = languages;
            }
            
            return base.InitializeAwareAsync(navigationParameters);
        }

        private async Task OnSelectLanguageCommandAsync(ContactLanguage contact)
        {
            // The picker gets Languages wrapped as an OK response, with no request made. An item
            // shows as selected only when both its CultureName and DisplayName equal the contact's
            // current language. A contact with no language marks nothing.
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () =>
                    Task.FromResult(new ResponseData<IEnumerable>(Languages, (int) HttpStatusCode.OK)),
                TitleSelector = data => ((Language) data).DisplayName,
                SelectedItems = new List<Language> {contact.SelectedLanguage},
                CheckIsSelectedFunc = data =>
                    data is Language language && contact.SelectedLanguage != null &&
                    contact.SelectedLanguage.CultureName == language.CultureName &&
                    contact.SelectedLanguage.DisplayName == language.DisplayName,
                DataSelectionConfirmed = new Command<Language>(language =>
                {
                    // The change lands on the object that PreviousContacts also holds, until a
                    // back navigation restores it.
                    contact.SelectedLanguage = language;
                    // The notification is sent on the main thread, so the row bound to this
                    // contact refreshes.
                    DeviceExtensions.InvokeOnMainThreadAndForget(() => Contacts.RaiseItemUpdated(contact));
                })
            };
            
            var parameters = new NavigationParameters
            {
                {RCS.PickerParameters, pickerParameters},
                {RCS.Header, Translator[RCS.SelectLanguage]},
                {RCS.ShowHeaderTitle, true},
                {RCS.Confirm, Translator[RCS.Back]}
            };

            await NavigationService.NavigateAsync<LanguagePickerViewModel>(parameters);
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            // Only a back navigation without Done's result restores the languages found on arrival
            // and adds PreviousContacts under the same Contacts key that DoneCommand uses, so the
            // previous screen reads either result the same way.
            if (navigationParameters.NavigationMode == NavigationMode.Back && !navigationParameters.ContainsKey(RCS.Contacts))
            {
                // The loop stops at the shorter list. For example, with three contacts and three
                // saved languages, indices 0 to 2 are restored and null contacts are skipped.
                for (var i = 0; i < PreviousContacts.Count && i < _previousLanguages.Count; i++)
                {
                    if (PreviousContacts[i] != null)
                    {
                        PreviousContacts[i].SelectedLanguage = _previousLanguages[i];
                    }
                }

                navigationParameters.Add(RCS.Contacts, PreviousContacts.ToList());
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        #endregion
        
        private async Task OnDoneCommandAsync()
        {
            // ToList passes a plain copy of the list. The Contacts key is the one
            // OnNavigatedFromAsync tests before it restores anything.
            var parameters = new NavigationParameters {{RCS.Contacts, Contacts.ToList()}};
            await NavigationService.NavigateBackAsync(parameters);
        }
    }
}
