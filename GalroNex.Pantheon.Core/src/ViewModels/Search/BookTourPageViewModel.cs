/*
 * Drives a book-a-tour enquiry form for one centre, collecting name, email, phone, message,
 * product of interest and a preferred visit time, then submitting it to the centre service. The
 * centre comes from navigation parameters or a deep-link preload. On forward navigation it loads
 * countries, the signed-in user's contact, the phone country and the centre's working schedule.
 * The schedule sets the default visit time and `_companyStart`, the earliest time the form
 * accepts. Field validation feeds `BookTourCommand`'s can-execute. Leaving the page by back or tab
 * selection asks for confirmation unless the form still holds only its prefilled values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using GalroNex.Pantheon.Core.ViewModels.Search.Helpers;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Country = GalroNex.Pantheon.Models.Models.Common.Country;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class BookTourPageViewModel : BaseViewModel, IDeepLinkAware
    {
        #region DB Calls

        /// <summary>
        /// Raises `Location` on success because that text is built from the loaded country list and
        /// reads differently once countries are present.
        /// </summary>
        private async Task<ResponseData> LoadCountries(CancellationToken token = default)
        {
            var response = await _countryManager.LoadCountries(token);
            if (response.IsSuccessful && response.Data is not null)
            {
                OnPropertyChanged(nameof(Location));
            }

            return response;
        }

        /// <summary>
        /// Only `Email` is prefilled from the contact; the names come from `UserContext` in
        /// `InitializeAwareAsync`. `_myContact` is the baseline `CanNavigateFromAsync` compares the
        /// fields against.
        /// </summary>
        private async Task<ResponseData> LoadMyContact(CancellationToken token = default)
        {
            var contactResponse = await _contactRemoteService.GetMyContact(token);
            if (contactResponse is not null && contactResponse.IsSuccessful)
            {
                _myContact = contactResponse.Data;
                Email.Value = _myContact.EmailAddress;
            }

            return contactResponse;
        }

        /// <summary>
        /// Always reports success with status 200, so this step never fails the batch in
        /// `OnNavigatedToAsync`. It does nothing when a phone country is already set.
        /// `_myContact?.Address.CountryIsoCode` short-circuits to null for guests. The value
        /// returned by `SetPhonePrimary` is kept in `_prePopulatedPhoneNumber`, which the leave
        /// check compares with the current phone value.
        /// </summary>
        private async Task<ResponseData> LoadCentreCountryCodeIfNeeded(CancellationToken token = default)
        {
            if (PhoneNumberManager.PhonePrimaryCountry is null)
            {
                var countryIsoCode = await PhoneNumberManager.SetPhonePrimary(_myContact?.PrimaryPhoneNumber,
                    _myContact?.Address.CountryIsoCode, null, _countryManager.Countries, true,
                    token);
                if (countryIsoCode is not null)
                {
                    _prePopulatedPhoneNumber = countryIsoCode;
                }
            }

            return new ResponseData(200, string.Empty);
        }

        /// <summary>
        /// With no centre it returns a default `ResponseData` without any call. On success the
        /// unavailable days must be stored before `TrySetStartTime`, because that method reads
        /// `_unavailablePeriods`.
        /// </summary>
        private async Task<ResponseData> LoadWorkingSchedule(CancellationToken token = default)
        {
            if (_centre != null)
            {
                var unavailabilityResponse = await _centreRemoteService.GetWorkingSchedule(_centre.CentreNumber, token);
                if (unavailabilityResponse.IsSuccessful)
                {
                    _unavailablePeriods = unavailabilityResponse.Data.Unavailability;
                    TrySetStartTime(unavailabilityResponse);
                }
                return unavailabilityResponse;
            }

            return new();
        }

        #endregion

        #region Private Fields

        private readonly IPhoneNumberManager _phoneNumberManager;
        private readonly IDateTimePickerDialog _dataTimePickerDialog;
        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IAuthService _authService;
        private readonly IDateProvider _dateProvider;
        private readonly ICountryManager _countryManager;
        private readonly ICompanyPickerService _companyPickerService;

        #endregion

        #region Public Fields

        /// <summary>
        /// Exposes the phone manager so the view can bind to its phone value and country directly.
        /// </summary>
        public IPhoneNumberManager PhoneNumberManager => _phoneNumberManager;

        #endregion

        #region Wrapped to observable fields

        private Validatable<string> _firstName;
        private Validatable<string> _lastName;
        private Validatable<string> _email;
        private Validatable<string> _additionalInfo;

        private bool _isNotAuthorized;
        private string _centerName;

        /// <summary>
        /// Preferred visit time. It stays `default(DateTime)` until a working schedule with an
        /// available slot is loaded.
        /// </summary>
        private DateTime _startTime;

        private List<ContactWorkspaceTypes> _types;
        /// <summary>
        /// `None` means nothing has been picked yet. `Type` is then null, so the form stays
        /// invalid.
        /// </summary>
        private ContactWorkspaceTypes _productOfInterest = ContactWorkspaceTypes.None;

        private Contact _myContact;
        private Centre _centre;

        /// <summary>
        /// Set only after a successful submit, so the navigation back that follows skips the leave
        /// confirmation.
        /// </summary>
        private bool _isFormSubmitted;
        /// <summary>
        /// Earliest allowed visit time: the start date's opening time, or midnight when no opening
        /// hours match that weekday. It is also the baseline the leave check compares `_startTime`
        /// against, and the lower bound for the date picker.
        /// </summary>
        private DateTime _companyStart;
        private IList<CentreUnavailability> _unavailablePeriods;
        /// <summary>
        /// Remembered so the next `SelectStartTime` can hide the previous restricted-time error
        /// before opening the picker.
        /// </summary>
        private ToastItem _lastToast;
        /// <summary>
        /// Phone country captured after the load batch, the baseline for detecting a changed
        /// country when leaving.
        /// </summary>
        private Country _prePopulatedCountry;
        private bool _isOffersCommsCheckBoxChecked;
        private string _prePopulatedPhoneNumber;
        
        #endregion

        #region Commands

        public IAsyncCommand BookTourCommand { get; }
        public IAsyncCommand PhoneCountryPickerCommand { get; }
        public IAsyncCommand<string> ValidatePhoneNumberCommand { get; }
        public IAsyncCommand SelectStartTimeCommand { get; }
        public IAsyncCommand SelectProductOfInterestCommand { get; }
        public IAsyncCommand NavigateToPrivacyPolicyCommand { get; }

        #endregion

        #region Observable Properties

        public Validatable<string> FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }

        public Validatable<string> LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }

        public Validatable<string> Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public Validatable<string> AdditionalInfo
        {
            get => _additionalInfo;
            set => SetProperty(ref _additionalInfo, value);
        }

        public bool IsNotAuthorized
        {
            get => _isNotAuthorized;
            set => SetProperty(ref _isNotAuthorized, value);
        }

        public string CenterName
        {
            get => _centerName;
            set => SetProperty(ref _centerName, value);
        }

        /// <summary>
        /// Null when no centre is known. It is refreshed explicitly after the centre or the country
        /// list changes, because it has no setter to raise change notifications.
        /// </summary>
        public string Location => _centre?.Address.ToFullAddressString(_countryManager.Countries);

        public DateTime StartTime
        {
            get => _startTime;
            set => SetProperty(ref _startTime, value);
        }

        /// <summary>
        /// Looks up a translation keyed by the enum's numeric value in decimal text, the same key
        /// format `TypeTitleSelector` uses for picker rows.
        /// </summary>
        public string Type => _productOfInterest == ContactWorkspaceTypes.None ? null : Translator[$"{_productOfInterest:D}"];

        public string AgreeToPrivacyPolicy => PrivacyPolicyHelper.GetAgreeToPrivacyPolicyText(Translator);

        /// <summary>
        /// Backs `BookTourCommand`'s can-execute. It is re-evaluated only when
        /// `RaiseCanExecuteChanged` is called from field changes, phone validation or type
        /// selection.
        /// </summary>
        public bool CanExecuteNextCommand => !IsBusy && AreAllFieldsValid();
        public bool CanExecuteCountryPickerCommand => !IsBusy;

        /// <summary>
        /// The offers opt-in is offered only to users who are not signed in.
        /// </summary>
        public bool IsOffersCommsCheckboxVisible => !_authService.IsAuthenticated;

        public bool IsOffersCheckboxChecked
        {
            get => _isOffersCommsCheckBoxChecked;
            set => SetProperty(ref _isOffersCommsCheckBoxChecked, value);
        }
        
        #endregion

        #region Constructor

        /// <summary>
        /// Every dependency is resolved through the wrapper rather than injected one by one. Both
        /// managers are initialised with this view model and released in `Destroy`.
        /// </summary>
        public BookTourPageViewModel(IBaseService baseService,
            IDependencyWrapper<BookTourPageViewModel> dependencyWrapper) : base(baseService)
        {
            _dataTimePickerDialog = dependencyWrapper.Get<IDateTimePickerDialog>();
            _centreRemoteService = dependencyWrapper.Get<ICentreRemoteService>();
            _contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            _authService = dependencyWrapper.Get<IAuthService>();
            _dateProvider = dependencyWrapper.Get<IDateProvider>();
            _countryManager = dependencyWrapper.Get<ICountryManager>();
            _phoneNumberManager = dependencyWrapper.Get<IPhoneNumberManager>();
            _companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();
            
            _countryManager.Init(this);
            _phoneNumberManager.Init(this);
            // Phone validation results re-query the submit command, the same as the text fields'
            // `ValueChanged` handlers do.
            _phoneNumberManager.SetGeneralValidationAction(AreAllFieldsValidToastCommand);
            
            Email = new();
            // The email pattern comes from the remote UI configuration and is read once here.
            Email.AddRule(new EmailValidationRule<string>(dependencyWrapper.Get<IUiConfigurationRemoteService>().UiConfiguration.EmailRegex)
                { ValidationMessage = Translator[TranslationConstants.PleaseEnterValidEmail] });
            
            Email.AddRule(new RequiredValidationRule<string>
                { ValidationMessage = Translator[TranslationConstants.FieldRequiredError] });
            Email.ValueChanged += OnFieldValueChanged;

            FirstName = new();
            FirstName.AddRule(new RequiredValidationRule<string>
                { ValidationMessage = Translator[TranslationConstants.FieldRequiredError] });
            FirstName.ValueChanged += OnFieldValueChanged;

            LastName = new();
            LastName.AddRule(new RequiredValidationRule<string>
                { ValidationMessage = Translator[TranslationConstants.FieldRequiredError] });
            LastName.ValueChanged += OnFieldValueChanged;

            AdditionalInfo = new();
            AdditionalInfo.AddRule(new RequiredValidationRule<string>
                { ValidationMessage = Translator[TranslationConstants.FieldRequiredError] });
            AdditionalInfo.ValueChanged += OnFieldValueChanged;

            // The two command properties are assigned last, after the `ValueChanged` handlers are
            // attached; `OnFieldValueChanged` uses `?.` so an early raise does not throw.
            BookTourCommand = new CustomAsyncCommand(ExecuteBookTourCommand, CanExecuteBookTourCommand);
            PhoneCountryPickerCommand = new CustomAsyncCommand(SelectPhoneCountry, CanExecutePhoneCountryPickerCommand);
            ValidatePhoneNumberCommand = new CustomAsyncCommand<string>(ValidatePhoneNumber, CanExecuteValidatePhoneNumberCommand);
            SelectStartTimeCommand = new CustomAsyncCommand(SelectStartTime);
            SelectProductOfInterestCommand = new CustomAsyncCommand(SelectProductOfInterest);
            NavigateToPrivacyPolicyCommand = new CustomAsyncCommand(NavigateToPrivacyPolicy);
        }

        #endregion

        #region Commands Implementation

        private bool CanExecutePhoneCountryPickerCommand() => CanExecuteCountryPickerCommand;
        
        private bool CanExecuteBookTourCommand() => CanExecuteNextCommand;

        private void AreAllFieldsValidToastCommand()
        {
            BookTourCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Validation runs only for a non-empty string; a null or non-string argument counts as
        /// empty.
        /// </summary>
        public bool CanExecuteValidatePhoneNumberCommand(object arg)
        {
            return !string.IsNullOrEmpty(arg as string);
        }

        private async Task ValidatePhoneNumber(string arg)
        {
            await _phoneNumberManager.ValidatePhonePrimaryNumber(arg);
        }

        private async Task NavigateToPrivacyPolicy()
        {
            await PopupService.ShowPopup<PrivacyPolicyPopupPageViewModel>(new NavigationParameters());
        }

        /// <summary>
        /// The picker reports the choice through a command wrapping `PhonePrimaryCountryChanged`,
        /// and it starts from the currently selected phone country.
        /// </summary>
        private async Task SelectPhoneCountry()
        {
            var command = new CustomAsyncCommand<Country>(PhonePrimaryCountryChanged);
            
            await _companyPickerService.SelectCountry(_countryManager, _phoneNumberManager.PhonePrimaryCountry, command, true);
        }

        /// <summary>
        /// Revalidates the current number against the new country, because the same digits can be
        /// valid for one dialing code and invalid for another.
        /// </summary>
        private Task PhonePrimaryCountryChanged(Country arg)
        {
            _phoneNumberManager.PhonePrimaryCountry = arg;
            ValidatePhoneNumberCommand.Execute(_phoneNumberManager.PhonePrimary.Value);

            return Task.CompletedTask;
        }

        /// <summary>
        /// The picker calls back into this view model: `GetTypes` supplies rows,
        /// `TypeTitleSelector` labels them, `IsTypeSelected` marks the current one, and
        /// `TypeSelected` receives the confirmed value.
        /// </summary>
        private async Task SelectProductOfInterest()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = GetTypes,
                TitleSelector = TypeTitleSelector,
                CheckIsSelectedFunc = IsTypeSelected,
                DataSelectionConfirmed = new Command<ContactWorkspaceTypes>(TypeSelected)
            };

            var navigationParameters = new NavigationParameters
            {
                { NavigationConstants.PageTitle, Translator[TranslationConstants.Type] },
                { NavigationConstants.PickerParameter, pickerParameters },
                { NavigationConstants.ShowKeyboardOnAppearing, false }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        /// <summary>
        /// Returns the list built by `SetTypes` wrapped as a successful 200 response, with no
        /// remote call.
        /// </summary>
        private Task<ResponseData<IEnumerable>> GetTypes()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(_types, 200));
        }

        private string TypeTitleSelector(object type)
        {
            return Translator[$"{(ContactWorkspaceTypes)type:D}"];
        }

        private bool IsTypeSelected(object arg)
        {
            return arg is ContactWorkspaceTypes type
                   && type == _productOfInterest;
        }

        /// <summary>
        /// Raises `Type` for the label and re-queries `BookTourCommand`, since a null `Type` is one
        /// of the conditions in `AreAllFieldsValid`.
        /// </summary>
        private void TypeSelected(ContactWorkspaceTypes type)
        {
            _productOfInterest = type;

            OnPropertyChanged(nameof(Type));
            
            BookTourCommand.RaiseCanExecuteChanged();
        }
        
        /// <summary>
        /// The centre is overwritten only when the parameter is present, so a centre stored by
        /// `CanPreloadDeeplinkData` survives a deep-link entry. The loader shown here is hidden at
        /// the end of `OnNavigatedToAsync`.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(NavigationConstants.ContactCentre, out Centre centre))
            {
                           _centre = centre;
            }

            ShowLoader(false);

            SetTypes();

            // Guests, and signed-in sessions without a user context, are both treated as not
            // authorized. Names are then left empty.
            IsNotAuthorized = !_authService.IsAuthenticated || UserContext is null;

            if (!_isNotAuthorized)
            {
                FirstName.Value = UserContext.PersonalName.FirstName;
                LastName.Value = UserContext.PersonalName.LastName;
            }

            if (_centre is not null)
            {
                CenterName = _centre.Name;
                OnPropertyChanged(nameof(Location));
            }
        }

        /// <summary>
        /// Returning from a pushed page, such as the type or country picker, keeps the current form
        /// state and loads nothing.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            var dataSources = new List<Func<Task<ResponseData>>>
            {
                () => LoadCountries(cancellationToken),
                () => LoadCentreCountryCodeIfNeeded(cancellationToken),
                () => LoadWorkingSchedule(cancellationToken)
            };

            if (!_isNotAuthorized && UserContext.IsCompanySetupCompleted)
            {
                // Inserted at index 1 so the contact sits after the country load and before the
                // phone-country step that reads `_myContact`. It is added only for signed-in users
                // whose company setup is complete.
                dataSources.Insert(1, () => LoadMyContact(cancellationToken));
            }

            await ProcessRequests(dataSources);

            // Taken after the batch so any phone country set during loading counts as the
            // untouched state.
            _prePopulatedCountry = _phoneNumberManager.PhonePrimaryCountry;
            HideLoader(false);
        }
        
        /// <summary>
        /// Non-back navigations defer to the base class. Back and tab-selection navigations leave
        /// silently in two untouched cases; anything else shows a confirmation popup and returns
        /// its answer.
        /// </summary>
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (_isFormSubmitted)
            {
                return true;
            }

            var isNavigationBack = navigationParameters?.NavigationMode == NavigationMode.Back
                                   || navigationParameters?.NavigationMode == NavigationMode.TabSelection;

            if (!isNavigationBack)
            {
                return await base.CanNavigateFromAsync(navigationParameters);
            }

            // Untouched form for a guest or a user with no loaded contact: every text field blank,
            // phone country, type and start time all at their loaded defaults.
            if ((_myContact is null || _isNotAuthorized) && string.IsNullOrWhiteSpace(Email.Value)
                                                          && string.IsNullOrWhiteSpace(FirstName.Value)
                                                          && string.IsNullOrWhiteSpace(LastName.Value)
                                                          && string.IsNullOrWhiteSpace(AdditionalInfo.Value)
                                                          && string.IsNullOrWhiteSpace(_phoneNumberManager.PhonePrimary.Value)
                                                          && _phoneNumberManager.PhonePrimaryCountry == _prePopulatedCountry
                                                          && _productOfInterest == ContactWorkspaceTypes.None
                                                          && _startTime == _companyStart)

            {
                return true;
            }

            // Untouched form for a signed-in user with a contact: email and names still equal the
            // contact's, message blank, phone value and country unchanged, no type, default start
            // time.
            if (!_isNotAuthorized && _myContact is not null
                                  && Email.Value == _myContact.EmailAddress
                                  && FirstName.Value == _myContact.PersonalName.FirstName
                                  && LastName.Value == _myContact.PersonalName.LastName
                                  && string.IsNullOrWhiteSpace(AdditionalInfo.Value)
                                  && _phoneNumberManager.PhonePrimary.Value == _prePopulatedPhoneNumber
                                  && _phoneNumberManager.PhonePrimaryCountry == _prePopulatedCountry
                                  && _productOfInterest == ContactWorkspaceTypes.None
                                  && _startTime == _companyStart)
            {
                return true;
            }

            var navigationParams = new NavigationParameters
            {
                { NavigationConstants.PageTitle, Translator[TranslationConstants.LeaveConfirmationMessage] }
            };

            var result = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(navigationParams);

            return result;
        }

        /// <summary>
        /// Fixed list of seven options in display order. `None` is left out so it can never be
        /// picked.
        /// </summary>
        private void SetTypes()
        {
            _types = new()
            {
                ContactWorkspaceTypes.OfficeOrDesk, ContactWorkspaceTypes.MeetingRoom, ContactWorkspaceTypes.Call,
                ContactWorkspaceTypes.VirtualOffice, ContactWorkspaceTypes.Coworking, ContactWorkspaceTypes.Membership,
                ContactWorkspaceTypes.NotSure
            };

            OnPropertyChanged(nameof(Type));
        }
        
        #endregion

        #region Contact Creation

        /// <summary>
        /// Re-checks validity because the command can be executed without a prior can-execute
        /// query. It stops silently when no centre is known.
        /// </summary>
        private async Task ExecuteBookTourCommand()
        {
            var isAllFieldsValid = AreAllFieldsValid();
            if (!isAllFieldsValid || _centre is null)
            {
                return;
            }

            ShowLoader();

            // `ProcessRequest` is asked to show its error message, so failures need no handling
            // here and the form stays as filled.
            var result = await ProcessRequest(SubmitEnquiry, showErrorMessage: true);

            HideLoader(false);

            if(result.IsSuccessful)
            {
                // Must be set before `NavigateBackAsync`, or `CanNavigateFromAsync` would show the
                // leave confirmation for a submitted form.
                _isFormSubmitted = true;
                AnalyticsService.BookingTourFormSubmitSuccessTelemetry(_centre.CentreNumber, _centre.Name, _productOfInterest, StartTime);

                await NavigationService.NavigateBackAsync();
                ToastService.Success(null, Translator[TranslationConstants.BookingEnquirySuccessTitle]);
            }
        }

        /// <summary>
        /// Reads the phone country's dial code, so a phone country must be set by this point. `new
        /// DateTime(StartTime.Ticks)` keeps the same clock time but gives it
        /// `DateTimeKind.Unspecified`.
        /// </summary>
        private Task<ResponseData> SubmitEnquiry() => _centreRemoteService.SubmitEnquiry(_centre.CentreNumber, new Enquiry
        {
            FirstName = FirstName.Value,
            LastName = LastName.Value,
            Email = Email.Value,
            MessageText = AdditionalInfo.Value,
            Phone = _phoneNumberManager.PhonePrimary.Value,
            PhoneDialingCode = _phoneNumberManager.PhonePrimaryCountry.DialCode,
            PreferredApptDateTime = new DateTime(StartTime.Ticks),
            ProductOfInterest = _productOfInterest,
            RequestType = ContactRequestType.BookATour,
            AgreesToReceiveOffersAndCommunications = IsOffersCheckboxChecked
        });

        #endregion

        #region Value Methods

        /// <summary>
        /// Does nothing when the schedule reports no available slot, leaving `StartTime` and
        /// `_companyStart` unchanged. Otherwise it picks one of four defaults and then derives
        /// `_companyStart` from the chosen day.
        /// </summary>
        private void TrySetStartTime(ResponseData<CentreWorkingSchedule> unavailableResponse)
        {
            if (unavailableResponse.Data.HasAvailableSlot)
            {
                // Only the first entry is read. The branch below
                // is taken when that first unavailable day is today.
                var firstUnavailable = _unavailablePeriods?.FirstOrDefault();

                // Example: today is the 10th, unavailable days are 10th, 11th and 13th, and the
                // next slot is the 10th at 14:00. `UnavailableDate` walks 10th→11th→12th and stops
                // at the 13th, so `StartTime` becomes the 12th at 14:00.
                if (firstUnavailable?.Date.Date == _dateProvider.Today.Date)
                {
                    var maxUnavailableDate = UnavailableDate();
                    StartTime = maxUnavailableDate.DateTime + unavailableResponse.Data.NextAvailableSlot.TimeOfDay;
                }
                else if (unavailableResponse.Data.NextAvailableSlot.Date != _dateProvider.Today.Date)
                {
                    StartTime = unavailableResponse.Data.NextAvailableSlot.DateTime;
                }
                else if (IsDateUnavailable(unavailableResponse.Data.NextAvailableSlot.AddDays(1).DateTime))
                {
                    var firstAvailableDate = UnavailableDate();
                    var openHours = _centre.OpeningHours
                                           .FirstOrDefault(x => x.Order
                                                                == (int)firstAvailableDate.DayOfWeek +
                                                                1)
                                           ?.OpeningTime;

                    StartTime = openHours.HasValue
                        ? firstAvailableDate.Date.Add(openHours.Value.TimeOfDay)
                        : firstAvailableDate.DateTime;
                }
                else
                {
                    // Next slot is today and tomorrow is free: the same time tomorrow.
                    StartTime = unavailableResponse.Data.NextAvailableSlot.AddDays(1).DateTime;
                }

                var companyOpenHours = _centre.OpeningHours
                                              .FirstOrDefault(x => x.Order
                                                                   == (int)StartTime.DayOfWeek + 1)
                                              ?.OpeningTime;

                _companyStart = GetCompanyStart(companyOpenHours);
            }
        }

        /// <summary>
        /// Example: `StartTime` on the 12th at 14:00 with a 09:00 opening time gives the 12th at
        /// 09:00; with no matching opening hours it gives midnight on the 12th.
        /// </summary>
        private DateTime GetCompanyStart(DateTime? companyOpenHours)

        {
            return companyOpenHours is not null
                ? StartTime.Date.Add(companyOpenHours.Value.TimeOfDay)
                : StartTime.Date;
        }

        /// <summary>
        /// Compares calendar dates only, ignoring the time and offset parts.
        /// </summary>
        private bool IsDateUnavailable(DateTimeOffset date)
        {
            return _unavailablePeriods.Any(x => x.Date.Date == date.Date);
        }

        /// <summary>
        /// Returns the first day after the run of consecutive days that starts at the first
        /// unavailable entry. The walk stops at the first entry whose date differs from the running
        /// date, so a gap, an out-of-order entry or a duplicate date ends it. `First()` needs a
        /// non-empty list; both callers reach it only after finding an entry.
        /// </summary>
        private DateTimeOffset UnavailableDate()
        {
            var date = _unavailablePeriods.First().Date;
            foreach (var unavailability in _unavailablePeriods)
            {
                if (unavailability.Date.Date == date.Date)
                {
                    date = date.AddDays(1);
                }
                else
                {
                    break;
                }
            }

            return date.Date;
        }

        /// <summary>
        /// Any text field change re-queries the submit command so the button state follows
        /// validity.
        /// </summary>
        private void OnFieldValueChanged(object sender, EventArgs eventArgs)
        {
            BookTourCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The time check compares against `_companyStart`; before a schedule is loaded both are
        /// `default(DateTime)`, so this condition passes.
        /// </summary>
        private bool AreAllFieldsValid()
        {
            return FirstName.IsValid &&
                   LastName.IsValid &&
                   Email.IsValid &&
                   PhoneNumberManager.PhonePrimary.IsValid &&
                   AdditionalInfo.IsValid &&
                   Type is not null &&
                   StartTime >= _companyStart;
        }

        /// <summary>
        /// Two steps: a date picker limited to `_companyStart` through one year later, then a time
        /// picker bounded by that day's opening hours. Cancelling either picker leaves `StartTime`
        /// unchanged.
        /// </summary>
        private async Task SelectStartTime()
        {
            var lastDate = _companyStart.AddYears(1);

            ToastService.HideWarningErrorMessage(_lastToast);
            var newDate = await _dataTimePickerDialog.PickDate(Translator[TranslationConstants.Select],
                Translator[TranslationConstants.Cancel], currentDate: StartTime, minDate: _companyStart, maxDate: lastDate);

            if (newDate.HasValue)
            {
                var openHours = _centre.OpeningHours.FirstOrDefault(x => x.Order == (int)newDate.Value.DayOfWeek + 1);
                // A weekday with no opening-hours entry, or a date listed as unavailable, is
                // rejected with a toast that is remembered for hiding later.
                if (openHours is null || _unavailablePeriods?.Any(x => x.Date.Date == newDate.Value.Date) == true)
                {
                    _lastToast = ToastService.Error(null, Translator[TranslationConstants.RestrictedOpeningTimeText]);
                    return;
                }

                // On a later day the earliest time is that day's opening time, or midnight. On
                // `_companyStart`'s own day it is `_companyStart` itself.
                var minDate = newDate.Value.Date > _companyStart.Date ?
                    openHours.OpeningTime.HasValue ? newDate.Value.Date.Add(openHours.OpeningTime.Value.TimeOfDay) : newDate.Value.Date :
                    _companyStart;

                // Example: `_companyStart` is the 12th at 09:00 and `StartTime` is the 12th at
                // 14:00. Picking the 15th opens the time picker at the 15th at 14:00; picking the
                // 12th opens it at 14:00, because that is later than 09:00.
                var startDate = newDate.Value.Date > _companyStart.Date ?
                    newDate.Value.Date.Add(StartTime.TimeOfDay) :
                    _companyStart.TimeOfDay < StartTime.TimeOfDay ? _companyStart.Date.Add(StartTime.TimeOfDay) : _companyStart;

                // The last offered time is one hour before closing, e.g. 17:00 for an 18:00 close.
                // With no closing time it is the next midnight.
                var endDate = openHours.ClosingTime.HasValue 
                    ? newDate.Value.Date.Add(openHours.ClosingTime.Value.TimeOfDay).AddHours(-1)
                    : newDate.Value.Date.AddDays(1);

                var pickedTime = await _dataTimePickerDialog.PickTime(Translator[TranslationConstants.Select],
                    Translator[TranslationConstants.Cancel], null, startDate, minDate, endDate, 30);

                if (pickedTime.HasValue)
                {
                    // Only the time of day from the picker is used, combined with the picked date.
                    StartTime = newDate.Value.Date.Add(pickedTime.Value.TimeOfDay);
                }
            }
        }

        #endregion

        #region OnPrepare

        /// <summary>
        /// Deep-link entry: a centre number that is missing or does not parse as an integer, or a
        /// failed lookup, returns false and leaves `_centre` unchanged. On success the centre is
        /// stored before `InitializeAwareAsync` runs.
        /// </summary>
        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue<string>(NavigationConstants.ContactCentreEnquire, out var centreNumber) && int.TryParse(centreNumber, out var centreNum))
            {
                var centreByNumber = await _centreRemoteService.GetCentreByCentreNumber(centreNum);
                if (centreByNumber is { IsSuccessful: true, Data: not null })
                {
                    _centre = centreByNumber.Data;
                    return true;
                }
            }

            return false;
        }

        #endregion
        
        /// <summary>
        /// Detaches the field handlers attached in the constructor and releases both managers
        /// initialised with this view model.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            
            Email.ValueChanged -= OnFieldValueChanged;
            FirstName.ValueChanged -= OnFieldValueChanged;
            LastName.ValueChanged -= OnFieldValueChanged;
            AdditionalInfo.ValueChanged -= OnFieldValueChanged;

            _phoneNumberManager.Destroy();
            _countryManager.Destroy();
        }
    }
}
