using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Core.ViewModels.Booking
{
    /// <summary>
    /// Invite Attendees View Model
    /// </summary>
    public sealed class InviteAttendeesViewModel : BaseViewModel
    {
        /// <summary>
        /// The booking remote service
        /// </summary>
        private readonly IBookingRemoteService _bookingRemoteService;

        /// <summary>
        /// The contact service
        /// </summary>
        private readonly IContactRemoteService _contactRemoteService;

        /// <summary>
        /// The on boarding service
        /// </summary>
        private readonly IOnBoardingRemoteService _onBoardingRemoteService;

        /// <summary>
        /// The telemetry service
        /// </summary>
        private readonly ITelemetryService _telemetryService;

        /// <summary>
        /// The email regular expression validation rule
        /// </summary>
        private readonly EmailValidationRule<string> _emailRegularExpressionRule;

        /// <summary>
        /// The email error messages
        /// </summary>
        private readonly List<string> _emailRegexValidationRuleErrorMessages;

        /// <summary>
        /// The comments
        /// </summary>
        private string _comments;

        /// <summary>
        /// The centre code
        /// </summary>
        private string _centreCode;

        /// <summary>
        /// The booking date
        /// </summary>
        private DateTime _bookingDate;

        /// <summary>
        /// The email
        /// </summary>
        private Validatable<string> _email = new Validatable<string>();

        /// <summary>
        /// The subject
        /// </summary>
        private Validatable<string> _subject = new Validatable<string>();

        /// <summary>
        /// Starts true so typing is not regex-checked until a committed address has failed; after a
        /// failure each keystroke re-validates, and it turns true again once the value matches.
        /// </summary>
        private bool _validateEmailOnClosed = true;

        /// <summary>
        /// The languages
        /// </summary>
        private IList<Language> _languages;

        /// <summary>
        /// The change language preferences command
        /// </summary>
        private IAsyncCommand _changeLanguagePreferencesCommand;

        /// <summary>
        /// The centre
        /// </summary>
        private Centre _centre = new Centre();

        /// <summary>
        /// The attendees
        /// </summary>
        private ObservableRangeCollection<TeamMemberModel> _attendees = new ObservableRangeCollection<TeamMemberModel>();

        /// <summary>
        /// The selectedAttendees
        /// </summary>
        private readonly ObservableRangeCollection<TeamMemberModel> _selectedAttendees = new ObservableRangeCollection<TeamMemberModel>();

        /// <summary>
        /// The email addresses
        /// </summary>
        private readonly ObservableRangeCollection<string> _emails = new ObservableRangeCollection<string>();

        /// <summary>
        /// The submit asynchronous command
        /// </summary>
        private readonly IAsyncCommand _submitCommand;

        /// <summary>
        /// The clear command
        /// </summary>
        private readonly ICommand _clearCommand;

        /// <summary>
        /// The remove attendee
        /// </summary>
        private readonly ICommand _removeAttendeeCommand;

        /// <summary>
        /// The search text
        /// </summary>
        private string _searchText;

        /// <summary>
        /// The search asynchronous command
        /// </summary>
        private readonly IAsyncCommand<string> _searchCommand;

        /// <summary>
        /// The attendee selected command
        /// </summary>
        private readonly ICommand _attendeeSelectedCommand;

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="baseService">Base Service</param>
        /// <param name="bookingRemoteService">The booking remote service</param>
        /// <param name="contactRemoteService">The contact service</param>
        /// <param name="onBoardingRemoteService">The on-boarding remote service</param>
        /// <param name="telemetryService">The telemetry service</param>
        /// <param name="uiConfigurationRemoteService">The UI configuration remote service</param>
        public InviteAttendeesViewModel(
            IBaseService baseService,
            IBookingRemoteService bookingRemoteService,
            IContactRemoteService contactRemoteService,
            IOnBoardingRemoteService onBoardingRemoteService,
            ITelemetryService telemetryService,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(baseService, null)
        {
            _bookingRemoteService = bookingRemoteService;
            _contactRemoteService = contactRemoteService;
            _onBoardingRemoteService = onBoardingRemoteService;
            _telemetryService = telemetryService;

            _emailRegularExpressionRule = new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex);
            _emailRegexValidationRuleErrorMessages = new List<string> { Translator[StringLiterals.ValidationInvalidEmailAddress] };

            Email = new Validatable<string>();
            Email.ValueChanged += OnEmailChanged;

            ChangeLanguagePreferencesCommand = new CustomAsyncCommand(
                execute: ChangeLanguagePreferencesExecutedAsync,
                allowsMultipleExecutions: false);

            _clearCommand = new Command<string>(ExecuteClear);
            _removeAttendeeCommand = new Command<TeamMemberModel>(ExecuteRemoveAttendee);
            _attendeeSelectedCommand = new Command<TeamMemberModel>(ExecuteAttendeeSelected);

            _submitCommand = new CustomAsyncCommand(
                execute: SubmitAsync,
                canExecute: CanExecuteSubmit,
                allowsMultipleExecutions: false);

            _searchCommand = new CustomAsyncCommand<string>(
                execute: SearchExecuteAsync,
                allowsMultipleExecutions: false);

            SelectedAttendees.CollectionChanged += OnChange;
            Emails.CollectionChanged += OnChange;
        }

        /// <summary>
        /// Gets or sets the searched contacts.
        /// </summary>
        /// <value>The attendees.</value>
        public ObservableRangeCollection<TeamMemberModel> Attendees
        {
            get { return _attendees; }
            set { SetProperty(ref _attendees, value); }
        }

        /// <summary>
        /// Gets the selectedAttendees.
        /// </summary>
        public ObservableRangeCollection<TeamMemberModel> SelectedAttendees => _selectedAttendees;

        /// <summary>
        /// Gets the email addresses.
        /// </summary>
        /// <value>The email addresses.</value>
        public ObservableRangeCollection<string> Emails => _emails;

        /// <summary>
        /// The additional comments
        /// </summary>
        /// <value>The comments.</value>
        public string Comments
        {
            get { return _comments; }
            set { SetProperty(ref _comments, value); }
        }

        /// <summary>
        /// Gets a value indicating whether the submit command can execute.
        /// </summary>
        /// <value><c>true</c> if the submit command can execute; otherwise, <c>false</c>.</value>
        public bool CanExecuteSubmitCommand => !IsBusy && Contacts.Any();

        /// <summary>
        /// Gets a value indicating whether the change language preferences option is visible.
        /// </summary>
        /// <value><c>true</c> if the change language preferences option is visible; otherwise, <c>false</c>.</value>
        public bool IsChangeLanguagePreferencesVisible => Emails.Any() || SelectedAttendees.Any();

        /// <summary>
        /// Gets the subject.
        /// </summary>
        /// <value>The subject.</value>
        public Validatable<string> Subject
        {
            get { return _subject; }
            set { SetProperty(ref _subject, value); }
        }

        /// <summary>
        /// Gets the email.
        /// </summary>
        /// <value>The email.</value>
        public Validatable<string> Email
        {
            get { return _email; }
            set { SetProperty(ref _email, value); }
        }

        /// <summary>
        /// Gets the change language preferences command.
        /// </summary>
        /// <value>The change language preferences command.</value>
        public IAsyncCommand ChangeLanguagePreferencesCommand
        {
            get => _changeLanguagePreferencesCommand;
            set => _changeLanguagePreferencesCommand = value;
        }

        /// <summary>
        /// Gets or sets the contacts.
        /// </summary>
        /// <value>The contacts.</value>
        public List<ContactLanguage> Contacts { get; set; } = new List<ContactLanguage>();

        /// <summary>
        /// Gets the submit command.
        /// </summary>
        /// <value>The submit asynchronous command.</value>
        public IAsyncCommand SubmitCommand => _submitCommand;

        /// <summary>
        /// Gets the clear command.
        /// </summary>
        /// <value>The clear command.</value>
        public ICommand ClearCommand => _clearCommand;

        /// <summary>
        /// Gets the remove attendee command.
        /// </summary>
        /// <value>The remove attendee command.</value>
        public ICommand RemoveAttendeeCommand => _removeAttendeeCommand;

        /// <summary>
        /// Gets the search command.
        /// </summary>
        /// <value>The search asynchronous command.</value>
        public IAsyncCommand<string> SearchCommand => _searchCommand;

        /// <summary>
        /// Gets the attendee selected command.
        /// </summary>
        /// <value>The attendee selected command.</value>
        public ICommand AttendeeSelectedCommand => _attendeeSelectedCommand;

        /// <summary>
        /// Gets the languages.
        /// </summary>
        public IList<Language> Languages
        {
            get => _languages;
            set => _languages = value;
        }

        /// <summary>
        /// Gets or sets the search text.
        /// </summary>
        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }

        /// <summary>
        /// Called when [navigated to asynchronous].
        /// </summary>
        /// <param name="navigationParameters">The navigation parameters.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task.</returns>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Runs on every navigation, including the return from the language preferences screen,
            // so updated contacts and languages are applied even when the screen is already
            // initialized.
            ChangeLanguagePreferences(navigationParameters);

            // Subject and languages are loaded only once; without this guard a return navigation
            // would overwrite a subject the user edited.
            if (Initialized)
            {
                return;
            }

            try
            {
                ShowLoader(false);
                OnBindSubject();
                await LoadLanguagesAsync(cancellationToken);
            }
            finally
            {
                HideLoader(false);
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        /// <summary>
        /// Destroys this instance.
        /// </summary>
        public override void Destroy()
        {
            // Unsubscribes the handlers added in the constructor so the collections and Email do
            // not keep this instance alive.
            base.Destroy();
            Email.ValueChanged -= OnEmailChanged;
            SelectedAttendees.CollectionChanged -= OnChange;
            Emails.CollectionChanged -= OnChange;
        }

        /// <summary>
        /// Called when [change].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void OnChange(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Both computed properties depend on the chip collections, so every change to them
            // re-notifies the view.
            OnPropertyChanged(nameof(IsChangeLanguagePreferencesVisible));
            OnPropertyChanged(nameof(CanExecuteSubmitCommand));
        }

        /// <summary>
        /// Changes the language preferences.
        /// </summary>
        /// <param name="navigationParameters">The navigation parameters.</param>
        private void ChangeLanguagePreferences(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(nameof(Contacts), out List<ContactLanguage> contactsLanguages))
            {
                // The incoming list replaces Contacts by reference, so later additions and
                // removals act on the same list the previous screen passed in.
                Contacts = contactsLanguages;

                DeviceExtensions.InvokeOnMainThreadAsync(() => contactsLanguages.ForEach(item =>
                {
                    // A contact with no displayable name is taken to be a typed address and shown
                    // as an email chip; otherwise it is shown as a selected colleague.
                    if (string.IsNullOrWhiteSpace(item.Contact.PersonalName.ToString(PersonalNameFormat.FirstnameSurname, Translator.CurrentCultureInfo)))
                    {
                        BindEmailToContact(item);
                    }
                    else
                    {
                        BindAttendeeToContact(item);
                    }
                }));
            }

            if (navigationParameters.TryGetValue(nameof(Centre), out Centre centre))
            {
                _centre = centre;
            }

            if (navigationParameters.TryGetValue(NavigationParameter.BookingId, out string centreCode))
            {
                _centreCode = centreCode;
            }

            if (navigationParameters.TryGetValue(NavigationParameter.StartDate, out DateTime bookingDate))
            {
                _bookingDate = bookingDate;
            }
        }

        /// <summary>
        /// Binds the email to contact.
        /// </summary>
        /// <param name="contactLanguage">The contact language.</param>
        private void BindEmailToContact(ContactLanguage contactLanguage)
        {
            if (!Emails.Any(email => email == contactLanguage.Contact.EmailAddress))
            {
                Emails.Add(contactLanguage.Contact.EmailAddress);
            }
        }

        /// <summary>
        /// Binds the attendee to contact.
        /// </summary>
        /// <param name="contactLanguage">The contact.</param>
        private void BindAttendeeToContact(ContactLanguage contactLanguage)
        {
            // Attendees are de-duplicated by personal name here, but by email address in
            // ExecuteAttendeeSelected.
            if (!SelectedAttendees.Any(attende => attende.PersonalName.PersonalNameEquals(contactLanguage.Contact.PersonalName)))
            {
                SelectedAttendees.Add(contactLanguage.Contact);
            }
        }

        /// <summary>
        /// Called when [bind subject].
        /// </summary>
        private void OnBindSubject()
        {
            // Uses _centre and _bookingDate, so it must run after ChangeLanguagePreferences has
            // read them from the navigation parameters.
            Subject.Value = StringExtensions.Interpolate(
                Translator[StringLiterals.BookingInviteEmailDefaultMessageFormat],
                new Dictionary<string, string>
                {
                    { StringLiterals.CentreName, _centre.Name },
                    { StringLiterals.BookingDate, _bookingDate.ToLongDayAndDateFormat(Translator.CurrentCultureInfo) },
                });
        }


        /// <summary>
        /// Called when [email changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnEmailChanged(object sender, EventArgs e)
        {
            // Guards the Last() call below, which would throw on an empty value; clearing the
            // field after a committed address lands here.
            if (Email.Value.Length <= 0)
            {
                return;
            }

            var lastCharct = Email.Value.Last();

            if (char.IsSeparator(lastCharct) || lastCharct == ',' || lastCharct == ';')
            {
                var value = Email.Value[0..^1];
                // The handler is detached while the trimmed value is written back, so the
                // assignment does not re-enter this method and process the same text twice.
                Email.ValueChanged -= OnEmailChanged;

                Email.Value = value;

                Email.ValueChanged += OnEmailChanged;
                ValidateEmail(value);
                return;
            }

            // While the flag is true, ordinary keystrokes skip validation so no error appears
            // mid-typing.
            if (_validateEmailOnClosed)
            {
                return;
            }

            Email.IsValid = _emailRegularExpressionRule.Validate(Email.Value);
            Email.Errors = _emailRegexValidationRuleErrorMessages.ToList();
            // Staying false keeps live validation on until the typed text matches again.
            _validateEmailOnClosed = Email.IsValid;
        }

        /// <summary>
        /// Validates the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>bool.</returns>
        public bool ValidateEmail(string value)
        {
            // Blank or whitespace input is rejected without touching the error state.
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            var result = _emailRegularExpressionRule.Validate(value);

            if (result)
            {
                var isAlreadyInlist = Emails.FirstOrDefault(c => c.Equals(value, StringComparison.OrdinalIgnoreCase));
                if (isAlreadyInlist == null)
                {
                    Emails.Add(value);

                    // Each typed address also becomes a contact with the centre language, because
                    // submission and language preferences work from Contacts, not from Emails.
                    Contacts.Add(new ContactLanguage
                    {
                        Contact = new TeamMemberModel { EmailAddress = value },
                        SelectedLanguage = _centre.Language
                    });

                    _submitCommand.RaiseCanExecuteChanged();
                }

                _submitCommand.RaiseCanExecuteChanged();
                // Setting the value re-raises ValueChanged; the empty-value guard in
                // OnEmailChanged returns early for it.
                Email.Value = string.Empty;
                Email.IsDirty = false;
                Email.IsValid = true;
                _validateEmailOnClosed = true;
                return true;
            }

            // Marks the field dirty and invalid so the error shows, and switches on keystroke
            // validation until the text matches.
            Email.IsDirty = true;
            Email.IsValid = false;
            Email.Errors = _emailRegexValidationRuleErrorMessages.ToList();
            _validateEmailOnClosed = false;
            return false;
        }

        /// <summary>
        /// Executes the clear.
        /// </summary>
        /// <param name="emailAddress">The email address.</param>
        private void ExecuteClear(string emailAddress)
        {
            Emails.Remove(emailAddress);

            // Email matching here is case-sensitive, unlike the duplicate check in ValidateEmail.
            var contactLanguage = Contacts.Find(c => c.Contact.EmailAddress.Equals(emailAddress));
            if (contactLanguage != null) Contacts.Remove(contactLanguage);
            OnPropertyChanged(nameof(IsChangeLanguagePreferencesVisible));
            SubmitCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Executes the remove attendee.
        /// </summary>
        /// <param name="contact">The contact.</param>
        private void ExecuteRemoveAttendee(TeamMemberModel contact)
        {
            SelectedAttendees.Remove(contact);

            var contactToRemove = Contacts.Find(item => item.Contact.Equals(contact));
            if (contactToRemove != null)
            {
                // Removes only the first matching entry; Equals on TeamMemberModel decides what
                // counts as a match.
                _ = Contacts.Remove(Contacts.First(item => item.Contact.Equals(contact)));
            }

            SubmitCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Executes the attendee selected.
        /// </summary>
        /// <param name="contact">The contact.</param>
        private void ExecuteAttendeeSelected(TeamMemberModel contact)
        {
            // Selecting a colleague whose email is already selected, in any letter case, does
            // nothing and leaves the search results open.
            var attendee = SelectedAttendees.FirstOrDefault(c => c.EmailAddress.Equals(contact.EmailAddress, StringComparison.OrdinalIgnoreCase));

            if (attendee == null)
            {
                SelectedAttendees.Add(contact);

                Contacts.Add(new ContactLanguage
                {
                    Contact = contact,
                    SelectedLanguage = _centre.Language
                });

                SubmitCommand.RaiseCanExecuteChanged();

                // Clears results and search text only after a new selection, so the user can pick
                // again from a fresh search.
                ClearSearch();
            }
        }

        /// <summary>
        /// Clears the search.
        /// </summary>
        private void ClearSearch()
        {
            Attendees.Clear();
            SearchText = string.Empty;
        }

        /// <summary>
        /// Loads the languages asynchronous.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task.</returns>
        private async Task LoadLanguagesAsync(CancellationToken cancellationToken = default)
        {
            var response = await _onBoardingRemoteService.GetLanguages(cancellationToken);

            var languages = response.ToList();

            // If the service returns no languages, Languages stays unset and contacts keep their
            // current language objects.
            if (!languages.Any())
            {
                return;
            }

            Languages = languages;
            // When the centre has no language, the language with Lcid 2057 is used; First throws
            // if the list lacks it.
            _centre.Language ??= languages.First(item => item.Lcid == 2057);

            // Swaps each contact's language for the instance with the same Lcid from the loaded
            // list, so the selection matches the list items by reference.
            Contacts.ForEach(UpdateLanguageForContact);
        }

        /// <summary>
        /// Searches the execute asynchronous.
        /// </summary>
        /// <param name="email">The email.</param>
        /// <returns>Task.</returns>
        private async Task SearchExecuteAsync(string email)
        {
            // Searches only from two characters on; a single character leaves previous results
            // shown, and empty text clears them.
            if (email.Length > 1)
            {
                Attendees.Clear();

                var contactSearchRequest = new ContactSearchRequest
                {
                    ContactName = email
                };

                var response = await _contactRemoteService.GetContacts(contactSearchRequest);

                if (response.IsSuccessful)
                {
                    // Replaces the collection rather than filling it, so SetProperty notifies the
                    // view of the new list.
                    Attendees = new ObservableRangeCollection<TeamMemberModel>(response.Data?.Results);
                }

                return;
            }

            if (!email.Any())
            {
                Attendees.Clear();
            }
        }

        /// <summary>
        /// Called when [submit asynchronous].
        /// </summary>
        private async Task SubmitAsync()
        {
            // Duplicates the canExecute check, because the command can still be run directly when
            // Contacts is empty.
            if (Contacts.Any())
            {
                ShowLoader();

                try
                {
                    var model = new MeetingInvite
                    {
                        Subject = Subject.Value,
                        AdditionalComments = Comments,
                        Attendees = BookingMapper.ToAttendees(Contacts)
                    };

                    var response = await _bookingRemoteService.MakeBookingInvites(_centreCode, model);

                    // A failed request comes back as a status, not an exception, and stays on the
                    // screen the same way.
                    if (!response.IsSuccessful)
                    {
                        HideLoader(false);
                        return;
                    }
                }
                catch (Exception exception)
                {
                    _telemetryService.TrackError(exception);
                    HideLoader(false);
                    return;
                }

                // Contacts is passed back so the booking screen receives the chosen invitees and
                // their languages.
                var navigationParameters = new NavigationParameters
                {
                    { nameof(Contacts), Contacts }
                };

                await NavigationService.NavigateBackAsync(navigationParameters);
                ToastService.Success(null, Translator[StringLiterals.ConfirmationEmailSent]);

                HideLoader(false);
            }
        }

        /// <summary>
        /// Changes the language.
        /// </summary>
        /// <param name="contactLanguage">The contact.</param>
        private void UpdateLanguageForContact(ContactLanguage contactLanguage) => contactLanguage.SelectedLanguage = Languages.FirstOrDefault(item => item.Lcid.Equals(contactLanguage.SelectedLanguage.Lcid)) ?? contactLanguage.SelectedLanguage;

        /// <summary>
        /// Changes the language preferences asynchronous.
        /// </summary>
        /// <returns>Task.</returns>
        private async Task ChangeLanguagePreferencesExecutedAsync()
        {
            // Opens language preferences only when there is at least one contact to configure; the
            // same list is passed and may come back altered.
            if (Contacts.Any())
            {
                var navigationParameters = new NavigationParameters
                {
                    { nameof(Languages), Languages },
                    { nameof(Contacts), Contacts }
                };

                await NavigationService.NavigateAsync<ChangeLanguagePreferencesViewModel>(navigationParameters);
            }
        }

        /// <summary>
        /// Determines whether this instance [can execute submit].
        /// </summary>
        /// <returns>bool.</returns>
        private bool CanExecuteSubmit() => CanExecuteSubmitCommand;
    }
}
