/*
 * Backs an enquiry form that collects contact details, a workspace type, an optional booking
 * duration, a head count and comments. It sends the form either to one known centre or, when no
 * centre is known, as a generic enquiry naming the location typed into the search box. The
 * constructor sets up validation rules and commands. InitializeAwareAsync reads navigation
 * parameters and prefills names for signed-in users, and OnNavigatedToAsync loads countries, the
 * user's contact and the phone number. Picker pages report choices back through command callbacks
 * that update shared fields such as selectedWorkspace and selectedBookingDuration. Whether
 * submitting is allowed is re-checked whenever a field, the busy state or the phone validation
 * changes, and CanNavigateFromAsync asks before discarding entered data.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Linq;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using GalroNex.Pantheon.Core.ViewModels.Search.Helpers;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Core.Consts;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class SubmitEnquiryPageViewModel : BaseViewModel, IDeepLinkAware
    {
        #region -- Private helper --

        /// <summary>
        /// Cast to ContactWorkspaceTypes as the "nothing chosen" value. Type turns it into null,
        /// which keeps CheckRequiredFields false, and CanNavigateFromAsync treats any other value
        /// as user input.
        /// </summary>
        private const int NoWorkspaceSelected = -1;

        private readonly IPhoneNumberManager phoneNumberManager;
        private readonly ICentreRemoteService centreRemoteService;
        private readonly IContactRemoteService contactRemoteService;
        private readonly IAuthService authService;
        private readonly ICountryManager countryManager;
        private readonly ICompanyPickerService companyPickerService;
        private readonly ICentresSearchService centresSearchService;
        /// <summary>
        /// Handed to the quantity picker as MinValue and MaxValue in SelectNumberOfPeople; this
        /// class does not clamp NumberOfPeople itself.
        /// </summary>
        private readonly int maximumNumberOfPeople = 499;
        private readonly int minimumNumberOfPeople = 1;

        private readonly ICommand phoneCountryPickerCommand;
        private readonly IAsyncCommand<string> validatePhoneNumberCommand;
        private readonly ICommand selectStartTimeCommand;
        private readonly IAsyncCommand selectProductOfInterestCommand;
        private readonly IAsyncCommand navigateToPrivacyPolicyCommand;
        private readonly IAsyncCommand selectNumberOfPeopleCommand;
        private readonly IAsyncCommand selectBookingDurationCommand;

        private Validatable<string> email;
        /// <summary>
        /// The constructor replaces this instance and the one below with new instances that carry
        /// the required rule and the change handler.
        /// </summary>
        private Validatable<string> firstName = new Validatable<string>();
        private Validatable<string> lastName = new Validatable<string>();
        private bool isGuestUser;
        private string commentsText;
        private string centerName;
        /// <summary>
        /// Starts at the sentinel, so a fresh form has no product of interest until the navigation
        /// parameter or the picker sets one.
        /// </summary>
        private ContactWorkspaceTypes selectedWorkspace = (ContactWorkspaceTypes)NoWorkspaceSelected;
        /// <summary>
        /// ResetBookingDurationTypes sets this back to NotSet, and NotSet is sent to the server as
        /// a null duration.
        /// </summary>
        private BookingDurationType selectedBookingDuration;
        /// <summary>
        /// Handed to the picker through LoadContactWorkspaceTypes; the list is rebuilt by
        /// PopulateContactWorkspaceTypes.
        /// </summary>
        private List<ContactWorkspaceTypes> contactWorkspaceTypes;
        /// <summary>
        /// Rebuilt for the current workspace type each time PopulateBookingDurationTypes runs, so
        /// the picker only offers durations that fit that type.
        /// </summary>
        private List<BookingDurationType> bookingDurationTypes;
        /// <summary>
        /// Loaded only for signed-in users whose company setup is complete. It supplies the email
        /// and phone prefill and the baseline for the unsaved-changes check.
        /// </summary>
        private Contact contact;
        /// <summary>
        /// Set from a navigation parameter or by CanPreloadDeeplinkData; while it stays null the
        /// page works in generic mode.
        /// </summary>
        private Centre centre;
        /// <summary>
        /// Set after a successful submit so that the page's own back navigation passes
        /// CanNavigateFromAsync without the leave-confirmation popup.
        /// </summary>
        private bool isSubmitSuccessfullyProcessed;
        /// <summary>
        /// Snapshot of the phone country after loading, compared in CanNavigateFromAsync to detect
        /// a changed country.
        /// </summary>
        private Country initialPhoneCountry;
        private bool isOffersCheckboxChecked;
        private string companyName;
        /// <summary>
        /// Number returned by the phone prefill without its dialing code, used as the unchanged
        /// baseline for signed-in users.
        /// </summary>
        private string initialPhoneNumber;
        /// <summary>
        /// Default head count. InitializeAwareAsync lowers it to 1 for a preselected virtual
        /// office.
        /// </summary>
        private int numberOfPeople = 3;

        #endregion -- Private helper --

        #region -- Constructor --

        /// <summary>
        /// Resolves services from the wrapper, then initialises the country and phone managers with
        /// this view model. It adds the validation rules and creates the commands that the view
        /// binds.
        /// </summary>
        public SubmitEnquiryPageViewModel(IBaseService baseService, IDependencyWrapper<SubmitEnquiryPageViewModel> dependencyWrapper)
            : base(baseService)
        {
            centreRemoteService = dependencyWrapper.Get<ICentreRemoteService>();
            contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            centresSearchService = dependencyWrapper.Get<ICentresSearchService>();
            authService = dependencyWrapper.Get<IAuthService>();
            countryManager = dependencyWrapper.Get<ICountryManager>();
            phoneNumberManager = dependencyWrapper.Get<IPhoneNumberManager>();
            companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();

            countryManager.Init(this);
            PhoneNumberManager.Init(this);
            // Each phone validation re-queries whether Submit can run, because the phone field is
            // one of the required fields.
            PhoneNumberManager.SetGeneralValidationAction(OnPhoneNumberValidated);

            // The search box doubles as the required location field; CheckRequiredFields only
            // looks at it in generic mode.
            SearchWithSuggestionsContext.IsValidationEnabled = true;
            SearchWithSuggestionsContext.ValidatableText.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[SharedLanguageKeys.FieldIsRequired] });
            SearchWithSuggestionsContext.Placeholder = string.Format(Constants.NamedArg1, Translator[ViewModelLanguageKeys.HintTypeLocationOrCentre]);

            Email = new Validatable<string>();
            // The email pattern comes from the remote UI configuration, so what counts as valid
            // depends on that configuration.
            Email.AddRule(new EmailValidationRule<string>(dependencyWrapper.Get<IUiConfigurationRemoteService>().UiConfiguration.EmailRegex) { ValidationMessage = Translator[ViewModelLanguageKeys.ErrorTextEmailInvalid] });
            Email.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[SharedLanguageKeys.FieldIsRequired] });
            // All three name and email fields share one handler that re-evaluates the Submit
            // button's enabled state.
            Email.ValueChanged += ValueChangedHandler;

            FirstName = new Validatable<string>();
            FirstName.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[SharedLanguageKeys.FieldIsRequired] });
            FirstName.ValueChanged += ValueChangedHandler;

            LastName = new Validatable<string>();
            LastName.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[SharedLanguageKeys.FieldIsRequired] });
            LastName.ValueChanged += ValueChangedHandler;

            // Submit is enabled only while CanExecuteNextCommand holds, and it is re-evaluated by
            // the value, busy and phone callbacks.
            SubmitEnquiryCommand = new CustomAsyncCommand(SubmitEnquiry, () => CanExecuteNextCommand);
            phoneCountryPickerCommand = new CustomAsyncCommand(SelectCountry, () => CanExecuteCountryPickerCommand);
            // Runs only for a non-empty string argument, so an empty phone box is never sent to
            // the validator.
            validatePhoneNumberCommand = new CustomAsyncCommand<string>(ValidatePhoneNumber, CanExecuteValidatePhoneNumberCommand);
            selectProductOfInterestCommand = new CustomAsyncCommand(SelectProductOfInterest);
            // Typing in the location box must also refresh the Submit state, since the location is
            // required for generic enquiries.
            SearchWithSuggestionsContext.TextChangedCommand = new Command(() => SubmitEnquiryCommand.RaiseCanExecuteChanged());
            navigateToPrivacyPolicyCommand = new CustomAsyncCommand(NavigateToPrivacyPolicy);
            selectNumberOfPeopleCommand = new CustomAsyncCommand(SelectNumberOfPeople);
            selectBookingDurationCommand = new CustomAsyncCommand(SelectBookingDuration);
        }
        #endregion -- Constructor --

        #region -- Public properties --

        public ICentresSearchService SearchWithSuggestionsContext { get => centresSearchService; }

        public IPhoneNumberManager PhoneNumberManager { get => phoneNumberManager; }

        public IAsyncCommand SubmitEnquiryCommand { get; set; }

        public ICommand PhoneCountryPickerCommand { get => phoneCountryPickerCommand; }

        public IAsyncCommand<string> ValidatePhoneNumberCommand { get => validatePhoneNumberCommand; }

        public ICommand SelectStartTimeCommand { get => selectStartTimeCommand; }

        public IAsyncCommand SelectProductOfInterestCommand { get => selectProductOfInterestCommand; }

        public IAsyncCommand NavigateToPrivacyPolicyCommand { get => navigateToPrivacyPolicyCommand; }

        public IAsyncCommand SelectNumberOfPeopleCommand { get => selectNumberOfPeopleCommand; }

        public IAsyncCommand SelectBookingDurationCommand { get => selectBookingDurationCommand; }

        /// <summary>
        /// False while busy, so a second submit cannot start while a request is running.
        /// </summary>
        public bool CanExecuteNextCommand { get => !IsBusy && CheckRequiredFields(); }

        public bool CanExecuteCountryPickerCommand { get => !IsBusy; }

        /// <summary>
        /// A non-string argument becomes null through "as" and therefore counts as not executable.
        /// </summary>
        public bool CanExecuteValidatePhoneNumberCommand(object arg) => !string.IsNullOrEmpty(arg as string);

        #endregion -- Public properties --

        public Validatable<string> FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                SetProperty(ref firstName, value);
            }
        }

        public Validatable<string> LastName
        {
            get
            {
                return lastName;
            }
            set
            {
                SetProperty(ref lastName, value);
            }
        }

        public Validatable<string> Email
        {
            get
            {
                return email;
            }
            set
            {
                SetProperty(ref email, value);
            }
        }

        public string CommentsText
        {
            get
            {
                return commentsText;
            }
            set
            {
                SetProperty(ref commentsText, value);
            }
        }

        public string CenterName
        {
            get
            {
                return centerName;
            }
            set
            {
                SetProperty(ref centerName, value);
            }
        }

        /// <summary>
        /// Read only when the property is raised, which happens at the end of InitializeAwareAsync.
        /// </summary>
        public bool IsOffersCommsCheckboxVisible
        {
            get => !authService.IsAuthenticated;
        }

        public bool IsOffersCheckboxChecked
        {
            get
            {
                return isOffersCheckboxChecked;
            }
            set
            {
                SetProperty(ref isOffersCheckboxChecked, value);
            }
        }

        public int NumberOfPeople
        {
            get
            {
                return numberOfPeople;
            }
            set
            {
                SetProperty(ref numberOfPeople, value);
            }
        }

        public string CompanyName
        {
            get
            {
                return companyName;
            }
            set
            {
                SetProperty(ref companyName, value);
            }
        }

        /// <summary>
        /// Joins the non-blank address parts in a fixed order, then adds the country name found by
        /// three-letter ISO code once countries are loaded. For example, "1 High St", City "Leeds",
        /// Postcode "LS1" and a code whose country is named "United Kingdom" give "1 High St,
        /// Leeds, LS1, United Kingdom".
        /// </summary>
        public string Location
        {
            get
            {
                if (centre?.Address == null)
                {
                    return string.Empty;
                }

                var locationParts = new List<string>();

                if (!string.IsNullOrWhiteSpace(centre.Address.AddressLine1))
                {
                    locationParts.Add(centre.Address.AddressLine1);
                }

                if (!string.IsNullOrWhiteSpace(centre.Address.AddressLine2))
                {
                    locationParts.Add(centre.Address.AddressLine2);
                }

                if (!string.IsNullOrWhiteSpace(centre.Address.AddressLine3))
                {
                    locationParts.Add(centre.Address.AddressLine3);
                }

                if (!string.IsNullOrWhiteSpace(centre.Address.City))
                {
                    locationParts.Add(centre.Address.City);
                }

                if (!string.IsNullOrWhiteSpace(centre.Address.Postcode))
                {
                    locationParts.Add(centre.Address.Postcode);
                }

                if (!string.IsNullOrWhiteSpace(centre.Address.CountyStateProvince))
                {
                    locationParts.Add(centre.Address.CountyStateProvince);
                }

                // Before the countries load, the country part is skipped; LoadCountriesAsync
                // raises Location again so the name appears later.
                if (!string.IsNullOrWhiteSpace(centre.Address.CountryIsoCode) && countryManager.HasCountries)
                {
                    var country = countryManager.Countries.FirstOrDefault(item => item.IsoCodeThreeLetter == centre.Address.CountryIsoCode);

                    if (country != null)
                    {
                        locationParts.Add(country.Name);
                    }
                }

                return string.Join(", ", locationParts);
            }
        }

        /// <summary>
        /// True when no centre is known; the enquiry is then sent with the typed location text
        /// instead of a centre number.
        /// </summary>
        public bool GenericSubmit
        {
            get
            {
                return centre == null;
            }
        }

        /// <summary>
        /// Builds the translation key from the enum's numeric value; for example, a value of 2
        /// gives the key "ContactWorkspaceTypes2". It returns null for the sentinel, and
        /// CheckRequiredFields reads null as "not chosen".
        /// </summary>
        public string Type => (int)selectedWorkspace == NoWorkspaceSelected ? null : Translator[$"ContactWorkspaceTypes{(int)selectedWorkspace}"];

        public string AgreeToPrivacyPolicyText => PrivacyPolicyHelper.GetAgreeToPrivacyPolicyText(Translator);

        /// <summary>
        /// Null for NotSet, so the view shows no text until a duration is picked; otherwise the key
        /// is built from the numeric value, as in Type.
        /// </summary>
        public string SelectedBookingDurationText => selectedBookingDuration == BookingDurationType.NotSet ? null : Translator[$"BookingDurationType{(int)selectedBookingDuration}"];

        /// <summary>
        /// Shows the loader, which OnNavigatedToAsync hides once loading finishes. A centre passed
        /// here replaces one preloaded from a deep link; without the parameter, a preloaded centre
        /// is kept.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader(false);

            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(NavigationKeys.CentreEnquiry.CentreResult, out Centre centreResult))
            {
                centre = centreResult;
            }

            if (navigationParameters.TryGetValue(NavigationKeys.CentreEnquiry.WorkspaceType, out ContactWorkspaceTypes workspaceType))
            {
                selectedWorkspace = workspaceType;
                OnPropertyChanged(nameof(Type));

                // A virtual office is preset to one person; other types keep the current count.
                if (workspaceType == ContactWorkspaceTypes.VirtualOffice)
                {
                    NumberOfPeople = 1;
                }
            }

            if (navigationParameters.TryGetValue(NavigationKeys.SharedKeys.SuggestionSelected, out string suggestionSelected))
            {
                // A suggestion chosen on another page fills the location box and closes the
                // suggestion list.
                SearchWithSuggestionsContext.Text = suggestionSelected;
                SearchWithSuggestionsContext.SuggestionsVisible = false;
            }

            // Runs after the workspace type is read, so the booking durations already exclude
            // Hourly for a preselected type that does not allow it.
            PopulateContactWorkspaceTypes();
            PopulateBookingDurationTypes(selectedWorkspace);

            // Guest mode covers both signed-out users and a missing user context; the code below
            // reads UserContext only when not in guest mode.
            isGuestUser = !authService.IsAuthenticated || UserContext == null;

            if (!isGuestUser)
            {
                FirstName.Value = UserContext.PersonalName.FirstName;
                LastName.Value = UserContext.PersonalName.LastName;
                CompanyName = UserContext.CompanyName;
            }

            // Only centre mode changes the header data, so GenericSubmit and Location are raised
            // only then.
            if (centre != null)
            {
                CenterName = centre.Name;

                OnPropertyChanged(nameof(GenericSubmit));
                OnPropertyChanged(nameof(Location));
            }

            OnPropertyChanged(nameof(IsOffersCommsCheckboxVisible));
        }

        /// <summary>
        /// Suggestions are reloaded on every arrival, but returning with Back skips the rest so the
        /// data the user entered is kept.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            await SearchWithSuggestionsContext.LoadSuggestionsAsync(cancellationToken);

            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            // Countries come first, and for signed-in users with a completed company setup the
            // contact request is inserted at index 1. That places it ahead of the phone
            // initialisation, which reads both the contact and the loaded countries.
            var requests = new List<Func<Task<ResponseData>>>
            {
                () => LoadCountriesAsync(cancellationToken),
                () => InitialisePhoneNumber(cancellationToken)
            };

            if (!isGuestUser)
            {
                if (UserContext.IsCompanySetupCompleted)
                {
                    requests.Insert(1, () => LoadContactModel(cancellationToken));
                }
            }

            await ProcessRequests(requests);

            // Taken after the phone prefill, so only a country changed by the user later counts as
            // unsaved input.
            initialPhoneCountry = PhoneNumberManager.PhonePrimaryCountry;

            HideLoader(false);
        }

        /// <summary>
        /// Handles only Back and tab switches; other modes go to the base class. The outer test
        /// asks whether anything was entered. The inner test lets a signed-in user leave without a
        /// prompt when the form still equals the loaded contact. Otherwise the leave-confirmation
        /// popup decides. For example, a guest who typed only a comment passes the outer test,
        /// fails the inner one and sees the popup.
        /// </summary>
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (isSubmitSuccessfullyProcessed)
            {
                return true;
            }

            if ((navigationParameters?.NavigationMode == NavigationMode.Back)
                || (navigationParameters?.NavigationMode == NavigationMode.TabSelection))
            {
                // For a signed-in user with a loaded contact this is always true, so the inner
                // equality check is what decides for that user.
                if ((contact != null && !isGuestUser) || ((!string.IsNullOrWhiteSpace(SearchWithSuggestionsContext.ValidatableText.Value) && GenericSubmit)
                    || (!string.IsNullOrWhiteSpace(Email.Value) || !string.IsNullOrWhiteSpace(FirstName.Value)
                        || !string.IsNullOrWhiteSpace(LastName.Value) || !string.IsNullOrWhiteSpace(CommentsText)
                        || !string.IsNullOrWhiteSpace(PhoneNumberManager.PhonePrimary.Value) || PhoneNumberManager.PhonePrimaryCountry != initialPhoneCountry
                        || (int)selectedWorkspace != NoWorkspaceSelected)))
                {
                    if (!isGuestUser && contact != null
                        && (string.IsNullOrWhiteSpace(SearchWithSuggestionsContext.ValidatableText.Value) || !GenericSubmit)
                        && Email.Value == contact.EmailAddress
                        && FirstName.Value == contact.PersonalName.FirstName
                        && LastName.Value == contact.PersonalName.LastName
                        && string.IsNullOrWhiteSpace(CommentsText)
                        && PhoneNumberManager.PhonePrimary.Value == initialPhoneNumber
                        && PhoneNumberManager.PhonePrimaryCountry == initialPhoneCountry
                        && (int)selectedWorkspace == NoWorkspaceSelected)
                    {
                        return true;
                    }

                    var parameters = new NavigationParameters();
                    var displayMsg = Translator[LanguageKeys.SubmittingAnEnquiryFormMessage];

                    parameters.Add(NavigationKeys.SharedKeys.ContextualHeaderTextKey, displayMsg);

                    var result = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters);

                    return result;
                }
                else
                {
                    return true;
                }
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        /// <summary>
        /// Preloads the centre for a deep link from the "CentreNumber" string parameter; for
        /// example, "1234" is parsed to 1234 and fetched. A non-numeric value, a failed call or
        /// empty data returns false and leaves centre unchanged.
        /// </summary>
        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue("CentreNumber", out string id) && int.TryParse(id, out var centreNumber))
            {
                var result = await centreRemoteService.GetCentreByCentreNumber(centreNumber);

                if (result?.IsSuccessful == true && result.Data != null)
                {
                    centre = result.Data;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Busy state feeds CanExecuteNextCommand, so each change has to refresh the Submit button.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            SubmitEnquiryCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Undoes the constructor's wiring: it removes the three value handlers and destroys both
        /// managers that were initialised with this view model.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            Email.ValueChanged -= ValueChangedHandler;
            FirstName.ValueChanged -= ValueChangedHandler;
            LastName.ValueChanged -= ValueChangedHandler;

            PhoneNumberManager.Destroy();
            countryManager.Destroy();
        }

        /// <summary>
        /// The callback stores the picked country and re-validates the current number against it,
        /// since a number can be valid for one country and invalid for another.
        /// </summary>
        private async Task SelectCountry()
        {
            var command = new CustomAsyncCommand<Country>(
                country =>
                {
                    PhoneNumberManager.PhonePrimaryCountry = country;
                    ValidatePhoneNumberCommand.Execute(PhoneNumberManager.PhonePrimary.Value);

                    return Task.CompletedTask;
                });

            await companyPickerService.SelectCountry(countryManager, PhoneNumberManager.PhonePrimaryCountry, command, true, false, false);
        }

        private async Task ValidatePhoneNumber(string phoneNumber)
        {
            await PhoneNumberManager.ValidatePhonePrimaryNumber(phoneNumber);
        }

        /// <summary>
        /// Registered with the phone manager in the constructor as its general validation callback.
        /// </summary>
        private void OnPhoneNumberValidated()
        {
            SubmitEnquiryCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Wraps the in-memory list as a successful response for the picker's ItemsSourceFactory,
        /// so no remote call is made.
        /// </summary>
        private Task<ResponseData<IEnumerable>> LoadContactWorkspaceTypes()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(contactWorkspaceTypes, ResponseStatus.SuccessOk));
        }

        /// <summary>
        /// Expects a boxed ContactWorkspaceTypes from the list above and builds the same kind of
        /// key as Type.
        /// </summary>
        private string GetContactWorkspaceTypes(object objType)
        {
            return Translator[$"ContactWorkspaceTypes{(int)(ContactWorkspaceTypes)objType}"];
        }

        /// <summary>
        /// Lets the picker mark the current choice; items of another type are never marked.
        /// </summary>
        private bool IsContactWorkspaceTypesSelected(object objType)
        {
            if (objType is ContactWorkspaceTypes workspaceTypes)
            {
                return workspaceTypes == selectedWorkspace;
            }

            return false;
        }

        /// <summary>
        /// Supplies the picker's items in this order, with NotSet included as a choice of its own.
        /// Type is raised because a preselected workspace may already be set.
        /// </summary>
        private void PopulateContactWorkspaceTypes()
        {
            contactWorkspaceTypes = new List<ContactWorkspaceTypes>()
            {
                ContactWorkspaceTypes.TraditionalOffice,
                ContactWorkspaceTypes.Hotdesk,
                ContactWorkspaceTypes.MeetingRoom,
                ContactWorkspaceTypes.BreakoutSpace,
                ContactWorkspaceTypes.VirtualOffice,
                ContactWorkspaceTypes.Membership,
                ContactWorkspaceTypes.NotSet
            };
            OnPropertyChanged(nameof(Type));
        }

        /// <summary>
        /// Starts from Hourly, Monthly and Yearly and drops the first entry for types without short
        /// bookings. For example, Hotdesk keeps all three and VirtualOffice keeps Monthly and
        /// Yearly. The removal depends on Hourly staying at index 0.
        /// </summary>
        private void PopulateBookingDurationTypes(ContactWorkspaceTypes workspaceType)
        {
            bookingDurationTypes = new List<BookingDurationType>()
            {
                BookingDurationType.Hourly,
                BookingDurationType.Monthly,
                BookingDurationType.Yearly
            };

            if (GetWorkspaceTypesWithoutShortBookings().Contains(workspaceType))
            {
                bookingDurationTypes.RemoveAt(0);
            }
        }

        /// <summary>
        /// Builds a new list on each call; it is read only for the Contains check.
        /// </summary>
        private static List<ContactWorkspaceTypes> GetWorkspaceTypesWithoutShortBookings()
        {
            return new List<ContactWorkspaceTypes>()
            {
                ContactWorkspaceTypes.TraditionalOffice,
                ContactWorkspaceTypes.BreakoutSpace,
                ContactWorkspaceTypes.VirtualOffice
            };
        }

        /// <summary>
        /// Picker callback for a workspace type. It clears the booking duration because the allowed
        /// durations may differ for the new type, and it refreshes Submit because Type is required.
        /// </summary>
        private void SelectProductOfInterest(ContactWorkspaceTypes type)
        {
            selectedWorkspace = type;

            OnPropertyChanged(nameof(Type));

            ResetBookingDurationTypes();

            SubmitEnquiryCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Rebuilds the duration list for the current workspace type and clears the chosen
        /// duration, raising its text so the view empties it.
        /// </summary>
        public void ResetBookingDurationTypes()
        {
            PopulateBookingDurationTypes(selectedWorkspace);

            selectedBookingDuration = BookingDurationType.NotSet;

            OnPropertyChanged(nameof(SelectedBookingDurationText));
        }

        /// <summary>
        /// Gives the duration picker the current list, already filtered for the workspace type.
        /// </summary>
        private Task<ResponseData<IEnumerable>> LoadBookingDurationTypes()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(bookingDurationTypes, ResponseStatus.SuccessOk));
        }

        private string GetBookingDurationType(object objType)
        {
            return Translator[$"BookingDurationType{(int)(BookingDurationType)objType}"];
        }

        /// <summary>
        /// Marks the chosen duration in the picker; other item types are never marked.
        /// </summary>
        private bool IsBookingDurationTypeSelected(object objType)
        {
            if (objType is BookingDurationType type)
            {
                return type == selectedBookingDuration;
            }

            return false;
        }

        /// <summary>
        /// Submit is not refreshed here because a booking duration is optional.
        /// </summary>
        private void SelectBookingDurationType(BookingDurationType type)
        {
            selectedBookingDuration = type;

            OnPropertyChanged(nameof(SelectedBookingDurationText));
        }

        /// <summary>
        /// Called by the quantity picker with the confirmed value.
        /// </summary>
        private void PopulateNumberOfPeople(int number)
        {
            NumberOfPeople = number;
        }

        /// <summary>
        /// Opens the quantity picker at the current count, limited to the range from 1 to 499.
        /// </summary>
        private async Task SelectNumberOfPeople()
        {
            var numberOfPeoplePickerParameters = new QuantityPickerParameters
            {
                DataSelectionConfirmed = new Command<int>(PopulateNumberOfPeople),
                MinValue = minimumNumberOfPeople,
                MaxValue = maximumNumberOfPeople,
                Value = numberOfPeople
            };

            var singleSelectionNavigationParams = new NavigationParameters
            {
                { NavigationKeys.PickerKeys.QuantityPickerParameters, numberOfPeoplePickerParameters },
                { NavigationKeys.SharedKeys.ContextualHeaderTextKey, Translator.Translate(ViewModelLanguageKeys.NumberOfPeople) },
            };

            await NavigationService.NavigateAsync<QuantityPickerPageViewModel>(singleSelectionNavigationParams);
        }

        /// <summary>
        /// The picker loads its items through the factory, labels them through the title selector
        /// and reports the pick back to SelectProductOfInterest(type). The search bar is hidden.
        /// </summary>
        private async Task SelectProductOfInterest()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = LoadContactWorkspaceTypes,
                TitleSelector = GetContactWorkspaceTypes,
                CheckIsSelectedFunc = IsContactWorkspaceTypesSelected,
                DataSelectionConfirmed = new Command<ContactWorkspaceTypes>(SelectProductOfInterest)
            };

            var singleSelectionNavigationParams = new NavigationParameters
            {
                { NavigationKeys.PickerKeys.PickerParameters, pickerParameters },
                { NavigationKeys.SharedKeys.ContextualHeaderTextKey, Translator.Translate(ViewModelLanguageKeys.Type) },
                { NavigationKeys.PickerKeys.IsSearchBarVisible, false },
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(singleSelectionNavigationParams);
        }

        /// <summary>
        /// Same picker setup as for the workspace type, but with the filtered duration list and
        /// SelectBookingDurationType as the callback.
        /// </summary>
        private async Task SelectBookingDuration()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = LoadBookingDurationTypes,
                TitleSelector = GetBookingDurationType,
                CheckIsSelectedFunc = IsBookingDurationTypeSelected,
                DataSelectionConfirmed = new Command<BookingDurationType>(SelectBookingDurationType)
            };

            var singleSelectionNavigationParams = new NavigationParameters
            {
                { NavigationKeys.PickerKeys.PickerParameters, pickerParameters },
                { NavigationKeys.SharedKeys.ContextualHeaderTextKey, Translator.Translate(ViewModelLanguageKeys.StartTime) },
                { NavigationKeys.PickerKeys.IsSearchBarVisible, false },
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(singleSelectionNavigationParams);
        }

        /// <summary>
        /// On success, stores the contact and prefills only the email, since the names come from
        /// UserContext. The response is returned so the request batch can handle failures.
        /// </summary>
        private async Task<ResponseData> LoadContactModel(CancellationToken cancellationToken = default)
        {
            var response = await contactRemoteService.GetMyContact(cancellationToken);

            if (response != null)
            {
                if (response.IsSuccessful)
                {
                    contact = response.Data;
                    Email.Value = contact.EmailAddress;
                }
            }

            return response;
        }

        private void ValueChangedHandler(object sender, EventArgs e)
        {
            SubmitEnquiryCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Raises Location after a successful load, because the country part of the address needs
        /// the country list.
        /// </summary>
        private async Task<ResponseData> LoadCountriesAsync(CancellationToken cancellationToken = default)
        {
            var countriesResponse = await countryManager.LoadCountries(cancellationToken);

            if (countriesResponse.IsSuccessful && countriesResponse.Data != null)
            {
                OnPropertyChanged(nameof(Location));
            }

            return countriesResponse;
        }

        /// <summary>
        /// Runs only when no phone country is set yet, so an existing choice is kept. Guests pass
        /// null number and country, and the returned number becomes the baseline for the
        /// unsaved-changes check. It always reports success.
        /// </summary>
        private async Task<ResponseData> InitialisePhoneNumber(CancellationToken cancellationToken = default)
        {
            if (PhoneNumberManager.PhonePrimaryCountry == null)
            {
                var phoneNumberWithoutDialingCode = await PhoneNumberManager.SetPhonePrimary(contact?.PrimaryPhoneNumber, contact?.Address?.CountryIsoCode, null, countryManager.Countries, true, cancellationToken);

                if (phoneNumberWithoutDialingCode != null)
                {
                    initialPhoneNumber = phoneNumberWithoutDialingCode;
                }
            }

            return new ResponseData(ResponseStatus.SuccessOk, string.Empty);
        }

        private async Task NavigateToPrivacyPolicy()
        {
            await PopupService.ShowPopup<PrivacyPolicyPopupPageViewModel>(new NavigationParameters());
        }

        /// <summary>
        /// Requires valid names, email and phone and a chosen Type. The location text is needed
        /// only in generic mode; for example, with a centre set and every field valid except an
        /// empty Type, it returns false.
        /// </summary>
        private bool CheckRequiredFields()
        {
            return (FirstName.IsValid && LastName.IsValid && Email.IsValid && PhoneNumberManager.PhonePrimary.IsValid &&
                    (!GenericSubmit || !string.IsNullOrWhiteSpace(SearchWithSuggestionsContext.ValidatableText.Value)) && Type != null);
        }

        /// <summary>
        /// Builds the enquiry from the form, sending a NotSet duration as null. It sends it by
        /// typed centre name in generic mode and by centre number otherwise.
        /// </summary>
        private async Task SubmitEnquiry()
        {
            ShowLoader(true);

            var enquiry = new Enquiry
            {
                FirstName = FirstName.Value,
                LastName = LastName.Value,
                Phone = PhoneNumberManager.PhonePrimary.Value,
                PhoneDialingCode = PhoneNumberManager.PhonePrimaryCountry.DialCode,
                Email = Email.Value,
                ProductOfInterest = selectedWorkspace,
                MessageText = CommentsText,
                RequestType = ContactRequestType.Enquiry,
                AgreesToReceiveOffersAndCommunications = IsOffersCheckboxChecked,
                NumberOfPeople = NumberOfPeople,
                BookingDuration = selectedBookingDuration == BookingDurationType.NotSet ? null : (BookingDurationType?)selectedBookingDuration,
                CompanyName = CompanyName
            };

            ResponseData responseData = null;

            if (GenericSubmit)
            {
                var enquiryRequest = new EnquiryRequest { CentreName = SearchWithSuggestionsContext.ValidatableText.Value, Enquiry = enquiry };
                responseData = await ProcessRequest(async () =>
                {
                    var response = await centreRemoteService.SubmitEnquiry(enquiryRequest);
                    return response;
                });
            }
            else
            {
                responseData = await ProcessRequest(async () =>
                {
                    var response = await centreRemoteService.SubmitEnquiry(centre.CentreNumber, enquiry);
                    return response;
                });
            }

            // The loader is hidden before the result is checked, so after a failure the form stays
            // on screen and can be used again.
            HideLoader(false);
            if (responseData?.IsSuccessful == true)
            {
                // Set before navigating back so CanNavigateFromAsync lets this navigation through
                // without the popup.
                isSubmitSuccessfullyProcessed = true;
                if (GenericSubmit)
                {
                    AnalyticsService.GeneralEnquirySubmittedSuccessTelemetry();
                }
                else
                {
                    AnalyticsService.BookingCentreEnquiryFormSubmitSuccessTelemetry(centre.CentreNumber, centre.Name, selectedWorkspace);
                }

                await NavigationService.NavigateBackAsync();
                // The toast is shown after the back navigation has been awaited.
                ToastService.Success(null, Translator[LanguageKeys.ThankYouRequestSent]);
            }
        }
    }
}
