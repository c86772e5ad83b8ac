/*
 * Runs a form for requesting a tour of a centre: it collects name, email, phone, extra details, a
 * product of interest and a preferred start time, then submits them as an enquiry to the centre
 * remote service. The centre comes from navigation parameters or from a deep link resolved in
 * CanPreloadDeeplinkData. InitializeAwareAsync prefills names for signed-in users, and forward
 * navigation loads countries, the centre's working schedule and, for users whose company setup is
 * complete, their contact. The schedule fixes StartTime and _minStartTime, which then bound the
 * date and time pickers and the form's validity. Every field or phone change re-evaluates
 * BookTourCommand, and leaving with unsaved input asks for confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Managers;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using GalroNex.Pantheon.Core.ViewModels.Search.Helpers;
using GalroNex.Pantheon.Diagnostics.Data;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Search
{
    /// <summary>
    /// Implements IDeepLinkAware so that a deep link carrying a centre number can supply _centre
    /// through CanPreloadDeeplinkData.
    /// </summary>
    public class BookTourPageViewModel : BaseViewModel, IDeepLinkAware
    {
        /// <summary>
        /// Passed as the details argument of the start and success telemetry events; the failure
        /// event passes the response message instead.
        /// </summary>
        private const string BookTourTelemetryDetails = "TELEMETRY_DETAILS";

        private readonly IPhoneNumberManager _phoneNumberManager;
        private readonly IDateTimePickerDialog _dateTimePickerDialog;
        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IAuthService _authService;
        private readonly IDateProvider _dateProvider;
        private readonly ICountryManager _countryManager;
        private readonly ICompanyPickerService _companyPickerService;
        private Validatable<string> _email;
        private Validatable<string> _firstName;
        private Validatable<string> _lastName;
        private Validatable<string> _additionalInfo;
        /// <summary>
        /// Set in InitializeAwareAsync: true when the user is not authenticated or has no
        /// UserContext. It decides whether names are prefilled, whether the contact is loaded and
        /// which unsaved-input check applies on leaving.
        /// </summary>
        private bool _isNotAuthorized;
        private string _centerName;
        private DateTime _startTime;
        private List<ContactWorkspaceTypes> _workspaceTypes;
        private Contact _contact;
        private Centre _centre;
        private bool _isEnquirySubmitted;
        /// <summary>
        /// Opening time on StartTime's day, taken from the working schedule. It is the date
        /// picker's lower bound, the floor in AreAllInputsValid and the "untouched" baseline for
        /// StartTime. If the schedule reports no available slot, it and StartTime both stay
        /// default(DateTime).
        /// </summary>
        private DateTime _minStartTime;
        /// <summary>
        /// Closed days from the working schedule. GetFirstAvailableDate walks it from the first
        /// entry, so it skips only a run of consecutive dates in list order.
        /// </summary>
        private IList<CentreUnavailability> _unavailability;
        private ToastItem _errorToast;
        /// <summary>
        /// Baselines captured after the initial loads, so that CanNavigateFromAsync can tell
        /// whether the user changed the phone country or number.
        /// </summary>
        private Country _initialPhoneCountry;
        private bool _isOffersCheckboxChecked;
        private string _initialPhoneNumber;
        /// <summary>
        /// Unknown means nothing has been picked yet; Type is then null, which keeps
        /// AreAllInputsValid false.
        /// </summary>
        private ContactWorkspaceTypes _productOfInterest = ContactWorkspaceTypes.Unknown;

        private readonly IAsyncCommand _bookTourCommand;
        private readonly IAsyncCommand _phoneCountryPickerCommand;

        public IPhoneNumberManager PhoneNumberManager => _phoneNumberManager;

        public BookTourPageViewModel(IBaseService baseService, IDependencyWrapper<BookTourPageViewModel> dependencyWrapper) : base(baseService)
        {
            _dateTimePickerDialog = dependencyWrapper.Get<IDateTimePickerDialog>();
            _centreRemoteService = dependencyWrapper.Get<ICentreRemoteService>();
            _contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            _authService = dependencyWrapper.Get<IAuthService>();
            _dateProvider = dependencyWrapper.Get<IDateProvider>();
            _countryManager = dependencyWrapper.Get<ICountryManager>();
            _phoneNumberManager = dependencyWrapper.Get<IPhoneNumberManager>();
            _companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();

            // Both managers are bound to this view model before use. The phone manager's general
            // validation action re-evaluates BookTourCommand whenever the phone changes.
            _countryManager.Init(this);
            PhoneNumberManager.Init(this);

            PhoneNumberManager.SetGeneralValidationAction(WatchForPhoneChanges);

            Email = new Validatable<string>();
            // Email has to match the regex from the UI configuration and be present; the other
            // three fields carry only a required rule.
            Email.AddRule(new EmailValidationRule<string>(dependencyWrapper.Get<IUiConfigurationRemoteService>().UiConfiguration.EmailRegex) { ValidationMessage = Translator[I18Strings.ValidEmailAddressInvalid] });
            Email.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[I18Strings.ValidEmailAddressInvalid] });
            Email.ValueChanged += OnEmailValueChanged;

            FirstName = new Validatable<string>();
            FirstName.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[I18Strings.ValidEmailAddressInvalid] });
            FirstName.ValueChanged += OnFirstNameValueChanged;

            LastName = new Validatable<string>();
            LastName.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[I18Strings.ValidEmailAddressInvalid] });
            LastName.ValueChanged += OnLastNameValueChanged;

            AdditionalInfo = new Validatable<string>();
            AdditionalInfo.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[I18Strings.ValidEmailAddressInvalid] });
            AdditionalInfo.ValueChanged += OnAdditionalInfoValueChanged;

            // The CanExecute lambdas are re-read only when RaiseCanExecuteChanged is called, which
            // is why every field's ValueChanged handler and the phone action call it.
            _bookTourCommand = new CustomAsyncCommand(ExecuteBookTourCommandAsync, () => CanExecuteNextCommand);
            _phoneCountryPickerCommand = new CustomAsyncCommand(ExecutePhoneCountryPickerCommandAsync, () => CanExecuteCountryPickerCommand);
            ValidatePhoneNumberCommand = new CustomAsyncCommand<string>(ExecuteValidatePhoneNumberCommandAsync, CanExecuteValidatePhoneNumberCommand);
            SelectStartTimeCommand = new CustomAsyncCommand(ExecuteSelectStartTimeCommandAsync);
            SelectProductOfInterestCommand = new CustomAsyncCommand(ExecuteSelectProductOfInterestCommandAsync);
            NavigateToPrivacyPolicyCommand = new CustomAsyncCommand(ExecuteNavigateToPrivacyPolicyCommandAsync);
        }

        public IAsyncCommand BookTourCommand => _bookTourCommand;

        public IAsyncCommand PhoneCountryPickerCommand => _phoneCountryPickerCommand;

        public IAsyncCommand<string> ValidatePhoneNumberCommand { get; }

        public IAsyncCommand SelectStartTimeCommand { get; }

        public IAsyncCommand SelectProductOfInterestCommand { get; }

        public IAsyncCommand NavigateToPrivacyPolicyCommand { get; }

        /// <summary>
        /// Booking is enabled only while no operation is busy and every field passes
        /// AreAllInputsValid, including the start time floor.
        /// </summary>
        public bool CanExecuteNextCommand => !IsBusy && AreAllInputsValid();

        public bool CanExecuteCountryPickerCommand => !IsBusy;

        public bool CanExecuteValidatePhoneNumberCommand(object arg) => !string.IsNullOrEmpty(arg as string);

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
        /// Null when no centre is set. Formatting needs the loaded country list, so
        /// LoadCountriesAsync raises a change for this property once countries arrive.
        /// </summary>
        public string Location => _centre?.Address.ToFullAddressString(_countryManager.Countries);

        public DateTime StartTime
        {
            get => _startTime;
            set => SetProperty(ref _startTime, value);
        }

        /// <summary>
        /// The translation key is CentreProductTypeBase followed by the enum's integer value; for
        /// example, a value of 3 gives the base key with "3" appended.
        /// </summary>
        public string Type => _productOfInterest == ContactWorkspaceTypes.Unknown ? null : Translator[$"{I18Strings.CentreProductTypeBase}{(int)_productOfInterest}"];

        public string AgreeToPrivacyPolicy => PrivacyPolicyHelper.GetAgreeToPrivacyPolicyText(Translator);

        /// <summary>
        /// The offers and communications opt-in is offered only to unauthenticated users; for
        /// signed-in users the flag stays at its default when submitted.
        /// </summary>
        public bool IsOffersCommsCheckboxVisible => !_authService.IsAuthenticated;

        public bool IsOffersCheckboxChecked
        {
            get => _isOffersCheckboxChecked;
            set => SetProperty(ref _isOffersCheckboxChecked, value);
        }

        /// <summary>
        /// A centre passed as a navigation parameter replaces one preloaded from a deep link. If
        /// none is passed, the preloaded centre is kept.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(Constants.NavigationParamKeys.Centre, out Centre centre))
            {
                _centre = centre;
            }

            ShowLoader(false);

            InitWorkspaceTypes();

            // Names are prefilled only when both checks pass, which guarantees UserContext is
            // non-null below.
            IsNotAuthorized = !_authService.IsAuthenticated || UserContext == null;

            if (!_isNotAuthorized)
            {
                FirstName.Value = UserContext.PersonalName.FirstName;
                LastName.Value = UserContext.PersonalName.LastName;
            }

            if (_centre != null)
            {
                CenterName = _centre.Name;
                OnPropertyChanged(nameof(Location));
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Loads run only on forward navigation. Coming back to this page, for example from the
            // product picker, keeps what was entered instead of reloading over it.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                // The contact is fetched only for signed-in users whose company setup is complete.
                // LoadCountriesAsync and LoadContactAsync each set the phone only when the other's
                // data can already be used, so the phone ends up set whichever of them completes
                // first.
                List<Func<Task<ResponseData>>> requests = _isNotAuthorized || !UserContext.IsCompanySetupCompleted
                    ? new List<Func<Task<ResponseData>>>
                    {
                        () => LoadCountriesAsync(cancellationToken),
                        () => LoadWorkingScheduleAsync(cancellationToken)
                    }
                    : new List<Func<Task<ResponseData>>>
                    {
                        () => LoadCountriesAsync(cancellationToken),
                        () => LoadContactAsync(cancellationToken),
                        () => LoadWorkingScheduleAsync(cancellationToken)
                    };

                await ProcessRequests(requests);
                // Recorded after the loads, because loading may already have chosen a phone
                // country that should not count as a user change.
                _initialPhoneCountry = PhoneNumberManager.PhonePrimaryCountry;

                HideLoader();
            }
        }

        /// <summary>
        /// Once an enquiry has been submitted, navigation is never blocked. Only back and
        /// tab-selection navigation are checked for unsaved input; any other navigation defers to
        /// the base class.
        /// </summary>
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (_isEnquirySubmitted)
            {
                return true;
            }

            bool isLeaving = navigationParameters?.NavigationMode == NavigationMode.Back || navigationParameters?.NavigationMode == NavigationMode.TabSelection;

            if (!isLeaving)
            {
                return await base.CanNavigateFromAsync(navigationParameters);
            }

            bool isContactLoaded = _contact != null && !_isNotAuthorized;

            // && binds tighter than ||. Without a loaded contact, leaving is free when nothing was
            // entered; with one, leaving is free when the form still matches the contact.
            // Otherwise the popup result decides.
            if (!isContactLoaded && !HasAnyInput() || isContactLoaded && IsContactDataUnchanged())
            {
                return true;
            }

            NavigationParameters popupParameters = new NavigationParameters
            {
                [NavigationParamKeys.HeaderKey] = Translator[I18Strings.LeaveBookTourConfirmation]
            };

            return await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupParameters);
        }

        /// <summary>
        /// Returns true only when the parameter parses as an integer and the centre fetch succeeds
        /// with data. For example, "abc" fails the parse and returns false without any remote call.
        /// </summary>
        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationParamKeys.CentreNumber, out string centreNumberValue) && int.TryParse(centreNumberValue, out int centreNumber))
            {
                ResponseData<Centre> responseData = await _centreRemoteService.GetCentreByCentreNumber(centreNumber, CancellationToken.None);

                if (responseData.IsSuccessful && responseData.Data != null)
                {
                    _centre = responseData.Data;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Any non-blank text field, a phone country different from the captured one, a chosen
        /// product or a start time moved off _minStartTime counts as input.
        /// </summary>
        private bool HasAnyInput() =>
            !string.IsNullOrWhiteSpace(Email.Value)
            || !string.IsNullOrWhiteSpace(FirstName.Value)
            || !string.IsNullOrWhiteSpace(LastName.Value)
            || !string.IsNullOrWhiteSpace(AdditionalInfo.Value)
            || !string.IsNullOrWhiteSpace(PhoneNumberManager.PhonePrimary.Value)
            || PhoneNumberManager.PhonePrimaryCountry != _initialPhoneCountry
            || _productOfInterest != ContactWorkspaceTypes.Unknown
            || StartTime != _minStartTime;

        /// <summary>
        /// Compares the form to the loaded contact. Additional info must still be blank, the
        /// product still unknown and the start time still at _minStartTime for the form to count as
        /// unchanged.
        /// </summary>
        private bool IsContactDataUnchanged() =>
            Email.Value == _contact.EmailAddress
            && FirstName.Value == _contact.PersonalName.FirstName
            && LastName.Value == _contact.PersonalName.LastName
            && string.IsNullOrWhiteSpace(AdditionalInfo.Value)
            && PhoneNumberManager.PhonePrimary.Value == _initialPhoneNumber
            && PhoneNumberManager.PhonePrimaryCountry == _initialPhoneCountry
            && _productOfInterest == ContactWorkspaceTypes.Unknown
            && StartTime == _minStartTime;

        /// <summary>
        /// Location is refreshed only when a centre exists. The phone is initialised here only if
        /// no phone country has been chosen yet.
        /// </summary>
        private async Task<ResponseData> LoadCountriesAsync(CancellationToken cancellationToken = default)
        {
            ResponseData<IList<Country>> responseData = await _countryManager.LoadCountries(cancellationToken);

            if (responseData.IsSuccessful && responseData.Data != null)
            {
                if (_centre != null)
                {
                    OnPropertyChanged(nameof(Location));
                }

                if (PhoneNumberManager.PhonePrimaryCountry == null)
                {
                    await UpdatePhonePrimaryAsync(cancellationToken);
                }
            }

            return responseData;
        }

        /// <summary>
        /// Setting Email fires OnEmailValueChanged, which re-evaluates BookTourCommand. The phone
        /// is set from the contact only if countries are already loaded; otherwise
        /// LoadCountriesAsync sets it.
        /// </summary>
        private async Task<ResponseData> LoadContactAsync(CancellationToken cancellationToken = default)
        {
            ResponseData<Contact> responseData = await _contactRemoteService.GetMyContact(cancellationToken);

            if (responseData != null && responseData.IsSuccessful)
            {
                _contact = responseData.Data;

                Email.Value = _contact.EmailAddress;

                if (_countryManager.HasCountries)
                {
                    await UpdatePhonePrimaryAsync(cancellationToken);
                }
            }

            return responseData;
        }

        /// <summary>
        /// Without a contact, null number and ISO code are passed. A non-null result becomes the
        /// baseline number used by IsContactDataUnchanged.
        /// </summary>
        private async Task UpdatePhonePrimaryAsync(CancellationToken cancellationToken = default)
        {
            string phoneNumberValidationResult = await PhoneNumberManager.SetPhonePrimary(_contact?.PrimaryPhoneNumber, _contact?.Address.CountryIsoCode, null, _countryManager.Countries, true, cancellationToken);
            if (phoneNumberValidationResult != null)
            {
                _initialPhoneNumber = phoneNumberValidationResult;
            }
        }
        /// <summary>
        /// This list defines both the options and their order in the product picker; Type is raised
        /// so the view shows the current selection.
        /// </summary>
        private void InitWorkspaceTypes()
        {
            _workspaceTypes = new List<ContactWorkspaceTypes>
            {
                ContactWorkspaceTypes.Office,
                ContactWorkspaceTypes.ServicedOffice,
                ContactWorkspaceTypes.FlexibleOffice,
                ContactWorkspaceTypes.CoworkingDesk,
                ContactWorkspaceTypes.BusinessLounge,
                ContactWorkspaceTypes.Event,
                ContactWorkspaceTypes.VirtualOffice
            };

            OnPropertyChanged(nameof(Type));
        }

        /// <summary>
        /// Without a centre, an empty ResponseData is returned and StartTime and _minStartTime keep
        /// their defaults.
        /// </summary>
        private async Task<ResponseData> LoadWorkingScheduleAsync(CancellationToken cancellationToken = default)
        {
            if (_centre == null)
            {
                return new ResponseData();
            }

            ResponseData<CentreWorkingSchedule> responseData = await _centreRemoteService.GetWorkingSchedule(_centre.CentreNumber, cancellationToken);
            if (responseData.IsSuccessful)
            {
                _unavailability = responseData.Data.Unavailability;

                SetInitialStartTime(responseData);
            }

            return responseData;
        }

        /// <summary>
        /// Picks the first start time. If today is the first unavailable day, the first free date
        /// is used at the slot's time of day. If the next slot is not today, it is used as is. If
        /// the next slot is today, it moves to tomorrow at the same time; when tomorrow is closed,
        /// it moves to the first free date at that weekday's opening time. Example: the slot is
        /// Monday 10:00, today is Monday and Tuesday is unavailable, so a list of Tuesday and
        /// Wednesday gives Thursday at opening time.
        /// </summary>
        private void SetInitialStartTime(ResponseData<CentreWorkingSchedule> responseData)
        {
            if (responseData.Data.HasAvailableSlot)
            {
                if (_unavailability.FirstOrDefault()?.Date.Date.Equals(_dateProvider.Today.Date) == true)
                {
                    DateTimeOffset date = GetFirstAvailableDate();
                    StartTime = date.DateTime.Add(responseData.Data.NextAvailableSlot.TimeOfDay);
                }
                else if (responseData.Data.NextAvailableSlot.Date != _dateProvider.Today.Date)
                {
                    StartTime = responseData.Data.NextAvailableSlot.DateTime;
                }
                else
                {
                    DateTimeOffset nextAvailableSlot = responseData.Data.NextAvailableSlot.AddDays(1);

                    if (IsDayUnavailable(nextAvailableSlot.DateTime))
                    {
                        DateTimeOffset date = GetFirstAvailableDate();
                        // Opening hours are matched by Order being the DayOfWeek value plus one:
                        // Sunday (0) matches Order 1 and Saturday (6) matches Order 7. With no
                        // opening time for that day, midnight is used.
                        DateTime? openingTime = _centre.OpeningHours.FirstOrDefault(j => j.Order == (int)date.DayOfWeek + 1)?.OpeningTime;
                        StartTime = !openingTime.HasValue ? date.DateTime : date.Date.Add(openingTime.Value.TimeOfDay);
                    }
                    else
                    {
                        StartTime = responseData.Data.NextAvailableSlot.AddDays(1).DateTime;
                    }
                }

                // The floor is the opening time on the chosen day, whichever branch set StartTime.
                DateTime? time = _centre.OpeningHours.FirstOrDefault(j => j.Order == (int)StartTime.DayOfWeek + 1)?.OpeningTime;
                _minStartTime = GetMinStartTime(time);
            }
        }

        /// <summary>
        /// Example: StartTime Wednesday 14:30 with opening 09:00 gives Wednesday 09:00; with no
        /// opening time it gives Wednesday 00:00.
        /// </summary>
        private DateTime GetMinStartTime(DateTime? time) => time.HasValue ? StartTime.Date.Add(time.Value.TimeOfDay) : StartTime.Date;

        private bool IsDayUnavailable(DateTimeOffset date) => _unavailability.Any(j => j.Date.Date == date.Date);

        /// <summary>
        /// Starts at the first unavailable date and steps a day for each list entry matching the
        /// current candidate, stopping at the first gap. Example: entries Mon, Tue, Thu give Mon,
        /// then Tue, then Wed; Thu does not match Wed, so the result is Wednesday at midnight.
        /// </summary>
        private DateTimeOffset GetFirstAvailableDate()
        {
            DateTimeOffset selectedDate = _unavailability.FirstOrDefault().Date;
            foreach (CentreUnavailability unavailability in _unavailability)
            {
                if (unavailability.Date.Date == selectedDate.Date)
                {
                    selectedDate = selectedDate.AddDays(1);
                }
                else
                    break;
            }

            return selectedDate.Date;
        }

        private void OnEmailValueChanged(object sender, EventArgs e) => BookTourCommand?.RaiseCanExecuteChanged();

        private void OnFirstNameValueChanged(object sender, EventArgs e) => BookTourCommand?.RaiseCanExecuteChanged();

        private void OnLastNameValueChanged(object sender, EventArgs e) => BookTourCommand?.RaiseCanExecuteChanged();

        private void OnAdditionalInfoValueChanged(object sender, EventArgs e) => BookTourCommand?.RaiseCanExecuteChanged();

        /// <summary>
        /// Besides the field rules, a product must be chosen and StartTime must be no earlier than
        /// _minStartTime.
        /// </summary>
        private bool AreAllInputsValid() => FirstName.IsValid && LastName.IsValid && Email.IsValid && PhoneNumberManager.PhonePrimary.IsValid && AdditionalInfo.IsValid && Type != null && StartTime >= _minStartTime;

        /// <summary>
        /// The picker calls SelectPhoneCountryCommandDelegateAsync with the user's choice, starting
        /// from the current phone country.
        /// </summary>
        private async Task ExecutePhoneCountryPickerCommandAsync()
        {
            var defaultCustomCountryPickerCommand = new CustomAsyncCommand<Country>(SelectPhoneCountryCommandDelegateAsync);
            await _companyPickerService.SelectCountry(_countryManager, PhoneNumberManager.PhonePrimaryCountry, defaultCustomCountryPickerCommand, true);
        }

        private async Task ExecuteNavigateToPrivacyPolicyCommandAsync() => await PopupService.ShowPopup<PrivacyPolicyPopupPageViewModel>(new NavigationParameters());

        /// <summary>
        /// Validates the value of the phone primary editor
        /// </summary>
        private async Task ExecuteValidatePhoneNumberCommandAsync(string obj) => await PhoneNumberManager.ValidatePhonePrimaryNumber(obj);

        /// <summary>
        /// The picker gets the fixed workspace list, translated titles, a check for the current
        /// selection and a command that stores the confirmed choice.
        /// </summary>
        private async Task ExecuteSelectProductOfInterestCommandAsync()
        {
            PickerParameters pickerData = new PickerParameters
            {
                ItemsSourceFactory = GetWorkspaceTypesAsync,
                TitleSelector = GetWorkspaceTypeTitle,
                CheckIsSelectedFunc = IsWorkspaceTypeSelected,
                DataSelectionConfirmed = new Xamarin.Forms.Command<ContactWorkspaceTypes>(OnWorkspaceTypeSelected)
            };

            NavigationParameters navigationParameters = new NavigationParameters
            {
                { NavigationParamKeys.HeaderKey, Translator[I18Strings.ChooseCentreType] },
                { NavigationParamKeys.LoaderEnabledKey, false},
                { NavigationParamKeys.SinglePickerParamsKey, pickerData}
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }
        /// <summary>
        /// Picks a date and then a time. The date is bounded from _minStartTime to one year later.
        /// Any previous error toast is hidden first, so only the latest rejection is shown.
        /// </summary>
        private async Task ExecuteSelectStartTimeCommandAsync()
        {
            ToastService.HideWarningErrorMessage(_errorToast);

            DateTime? date = await _dateTimePickerDialog.PickDate(Translator[I18Strings.DateTimeLabel], Translator[I18Strings.CompleteText], null, StartTime, _minStartTime, _minStartTime.AddYears(1));

            if (date.HasValue)
            {
                OpeningHours selectedDateCentreOpeningHours = _centre.OpeningHours.FirstOrDefault(j => j.Order == (int)date.Value.DayOfWeek + 1);

                // A day with no opening-hours entry, or one listed as unavailable, is rejected
                // with an error toast and StartTime is left unchanged.
                bool dayIsUnavailable = selectedDateCentreOpeningHours == null || _unavailability?.Any(j => j.Date.Date == date.Value.Date) == true;

                if (dayIsUnavailable)
                {
                    _errorToast = ToastService.Error(message: Translator[I18Strings.GenericText]);
                    return;
                }

                DateTime startTime;
                DateTime minTime;
                DateTime maxTime;

                // For a later day, the earliest time is that day's opening time and the proposal
                // keeps the current time of day. On the floor day, a proposal before the floor is
                // raised to it. Example: floor Monday 09:00 and current time 08:00 give 09:00.
                if (date.Value.Date > _minStartTime.Date)
                {
                    minTime = !selectedDateCentreOpeningHours.OpeningTime.HasValue ? date.Value.Date : date.Value.Date.Add(selectedDateCentreOpeningHours.OpeningTime.Value.TimeOfDay);
                    startTime = date.Value.Date.Add(StartTime.TimeOfDay);
                }
                else
                {
                    minTime = _minStartTime;
                    startTime = StartTime.TimeOfDay < minTime.TimeOfDay ? _minStartTime : _minStartTime.Date.Add(StartTime.TimeOfDay);
                }

                // The latest selectable time is one hour before closing, so closing at 18:00
                // allows up to 17:00. With no closing time, the limit is the next midnight.
                maxTime = !selectedDateCentreOpeningHours.ClosingTime.HasValue ? date.Value.Date.AddDays(1) : date.Value.Date.Add(selectedDateCentreOpeningHours.ClosingTime.Value.TimeOfDay).AddHours(-1);

                DateTime? newStartTime = await _dateTimePickerDialog.PickTime(Translator[I18Strings.DateTimeLabel], Translator[I18Strings.CompleteText], null, startTime, minTime, maxTime, 30);

                if (newStartTime.HasValue)
                {
                    // Only the time of day is taken from the time picker; the date comes from the
                    // first step.
                    StartTime = date.Value.Date.Add(newStartTime.Value.TimeOfDay);
                }
            }
        }

        /// <summary>
        /// Start telemetry is sent before validation, so rejected attempts are recorded too.
        /// Validity and the centre are checked again here because the command's CanExecute state
        /// can be stale.
        /// </summary>
        private async Task ExecuteBookTourCommandAsync()
        {
            AnalyticsService.BookTourTelemetry(StatusType.Started, _centre?.Name, StartTime.ToString(), ((int)_productOfInterest).ToString(), BookTourTelemetryDetails);

            if (!AreAllInputsValid() || _centre == null)
            {
                return;
            }

            ShowLoader(true);

            ResponseData responseData = await ProcessRequest(SubmitEnquiryAsync, null, true, false);

            HideLoader();

            if (responseData.IsSuccessful)
            {
                // Set before navigating back so that CanNavigateFromAsync lets the navigation
                // through without the leave confirmation.
                _isEnquirySubmitted = true;
                AnalyticsService.BookTourTelemetry(StatusType.Completed, _centre.Name, StartTime.ToString(), ((int)_productOfInterest).ToString(), BookTourTelemetryDetails);

                await NavigationService.NavigateBackAsync();

                ToastService.Success(message: Translator[I18Strings.BookTourSuccess]);
            }
            else
            {
                AnalyticsService.BookTourTelemetry(StatusType.Completed, _centre.Name, StartTime.ToString(), ((int)_productOfInterest).ToString(), responseData.Message);
            }
        }

        /// <summary>
        /// Removes the handlers attached in the constructor and tears down both managers that were
        /// initialised with this view model.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            Email.ValueChanged -= OnEmailValueChanged;
            FirstName.ValueChanged -= OnFirstNameValueChanged;
            LastName.ValueChanged -= OnLastNameValueChanged;
            AdditionalInfo.ValueChanged -= OnAdditionalInfoValueChanged;

            PhoneNumberManager.Destroy();
            _countryManager.Destroy();
        }

        /// <summary>
        /// Registered as the phone manager's general validation action, so phone edits enable or
        /// disable booking.
        /// </summary>
        private void WatchForPhoneChanges() => BookTourCommand.RaiseCanExecuteChanged();

        /// <summary>
        /// Applies the country the user selected in the country picker to the primary phone number.
        /// </summary>
        private Task SelectPhoneCountryCommandDelegateAsync(Country selectedCountry)
        {

            // After the country changes, the current number is validated again through the command
            // against the new country.
            PhoneNumberManager.PhonePrimaryCountry = selectedCountry;

            ValidatePhoneNumberCommand.Execute(PhoneNumberManager.PhonePrimary.Value);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Wraps the fixed workspace list in a response with status 200, in the shape the picker's
        /// ItemsSourceFactory expects.
        /// </summary>
        private Task<ResponseData<IEnumerable>> GetWorkspaceTypesAsync() => Task.FromResult(new ResponseData<IEnumerable>(_workspaceTypes, 200));

        /// <summary>
        /// arg is a boxed ContactWorkspaceTypes and uses the same key scheme as Type.
        /// </summary>
        private string GetWorkspaceTypeTitle(object arg) => Translator[$"{I18Strings.CentreProductTypeBase}{(int)(ContactWorkspaceTypes)arg}"];

        private bool IsWorkspaceTypeSelected(object arg) => arg is ContactWorkspaceTypes value && value == _productOfInterest;

        /// <summary>
        /// Refreshes Type and booking availability, since a product being chosen is part of
        /// AreAllInputsValid.
        /// </summary>
        private void OnWorkspaceTypeSelected(ContactWorkspaceTypes obj)
        {
            _productOfInterest = obj;
            OnPropertyChanged(nameof(Type));
            BookTourCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// new DateTime(StartTime.Ticks) keeps the same clock value with DateTimeKind.Unspecified.
        /// The dialing code comes from the selected phone country, separate from the number itself.
        /// </summary>
        private Task<ResponseData> SubmitEnquiryAsync() => _centreRemoteService.SubmitEnquiry(_centre.CentreNumber, new Enquiry
        {
            FirstName = FirstName.Value,
            LastName = LastName.Value,
            Email = Email.Value,
            MessageText = AdditionalInfo.Value,
            Phone = PhoneNumberManager.PhonePrimary.Value,
            PhoneDialingCode = PhoneNumberManager.PhonePrimaryCountry.DialCode,
            PreferredApptDateTime = new DateTime(StartTime.Ticks),
            ProductOfInterest = _productOfInterest,
            RequestType = ContactRequestType.BookATour,
            AgreesToReceiveOffersAndCommunications = IsOffersCheckboxChecked
        });
    }
}
