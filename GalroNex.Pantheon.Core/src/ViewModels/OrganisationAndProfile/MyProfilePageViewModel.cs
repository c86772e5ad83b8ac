/*
 * Drives the signed-in user's profile page: it loads profile, contact, language, preference,
 * payment and call-divert data from remote services and exposes the results as bindable properties
 * and navigation commands. When the page is navigated to, OnNavigatedToAsync starts the telephony
 * lookup on its own and passes the other request functions together to ProcessRequests, then waits
 * for both before building the settings summary. Language and preference lists are cached in
 * fields, so a return visit does not fetch them again. SaveState and Resume carry that cache
 * across page re-creation, and the command handlers pass cached values on to the pages they open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using Xamarin.Forms;

using GalroNex.Pantheon.Models.Models.CallDivert;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Preferences;
using DistanceUnit = GalroNex.Pantheon.Models.Models.Preferences.DistanceUnit;
using GalroNex.Pantheon.Models.Models.Profile;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using System.Globalization;
using System.Threading;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Consts;
using PersonName = GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    /// <summary>
    /// Backing fields are set by the request methods and read back by the command handlers when
    /// they build navigation parameters for the next page.
    /// </summary>
    public sealed class MyProfilePageViewModel : BaseViewModel
    {
        private readonly ILoginService _loginService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly ICountriesRemoteService _countriesRemoteService;
        private readonly IProfileRemoteService _profileRemoteService;
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly ICallDivertRemoteService _callDivertRemoteService;
        private readonly IPreferencesRemoteService _preferencesRemoteService;
        private readonly IOnBoardingRemoteService _onBoardingRemoteService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private readonly IAuthService _authService;
        private readonly IAppInfo _appInfo;

        private ImageSource _profileImage;
        private string _name;
        private string _badge;
        private string _email;
        private string _primaryPhone;
        private string _secondaryPhone;
        private bool _isAdmin;
        private bool _hasContactData;
        private string _addressLine1;
        private string _addressLine2;
        private string _addressLine3;
        private string _mySettingsText;
        private bool _isPaymentsAvailable;
        private bool _isCallDivertAvailable;
        private bool _isCallDivertAssigned;
        private string _myPaymentMethodsText;
        private bool _isSecurityPreferencesAccessible;
        private string _contactEmail;

        /// <summary>
        /// Call-divert centres from the last successful telephony lookup, later handed on by
        /// CallDivertAsync.
        /// </summary>
        private IReadOnlyList<TelephonyCallDivertCentre> _centres;
        /// <summary>
        /// Profile id from MyProfileRequestAsync, passed to the settings page as its external id.
        /// </summary>
        private string _profileId;
        /// <summary>
        /// Cached language list; when it is non-null, OnNavigatedToAsync skips
        /// LanguagesRequestAsync.
        /// </summary>
        private IList<Language> _languages;
        /// <summary>
        /// Cached preference settings; when they are non-null, OnNavigatedToAsync skips
        /// SettingsRequestAsync.
        /// </summary>
        private List<PreferenceSetting> _settings;

        /// <summary>
        /// Every service is resolved once from the dependency wrapper, and each command wraps one
        /// private handler from the Command Methods region.
        /// </summary>
        public MyProfilePageViewModel(IBaseService baseService, IDependencyWrapper<MyProfilePageViewModel> dependencyWrapper) : base(baseService)
        {
            _loginService = dependencyWrapper.Get<ILoginService>();
            _contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            _countriesRemoteService = dependencyWrapper.Get<ICountriesRemoteService>();
            _profileRemoteService = dependencyWrapper.Get<IProfileRemoteService>();
            _paymentRemoteService = dependencyWrapper.Get<IPaymentRemoteService>();
            _callDivertRemoteService = dependencyWrapper.Get<ICallDivertRemoteService>();
            _preferencesRemoteService = dependencyWrapper.Get<IPreferencesRemoteService>();
            _onBoardingRemoteService = dependencyWrapper.Get<IOnBoardingRemoteService>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();
            _authService = dependencyWrapper.Get<IAuthService>();
            _appInfo = dependencyWrapper.Get<IAppInfo>();

            LogOutCommand = new CustomAsyncCommand(LogOutAsync);
            EditProfileCommand = new CustomAsyncCommand(EditProfileAsync);
            PasswordCommand = new CustomAsyncCommand(PasswordAsync);
            EmailCommand = new CustomAsyncCommand(EmailAsync);
            SettingsCommand = new CustomAsyncCommand(SettingsAsync);
            CompleteProfileCommand = new CustomAsyncCommand(CompleteProfileAsync);
            CallDivertCommand = new CustomAsyncCommand(CallDivertAsync);
            CallDivertEditCommand = new CustomAsyncCommand(CallDivertEditAsync);
            PersonalPaymentMethodsCommand = new CustomAsyncCommand(PersonalPaymentMethodsAsync);
            DeleteAppProfileCommand = new CustomAsyncCommand(DeleteAppProfileAsync);
            PrivacyPolicyCommand = new CustomAsyncCommand(PrivacyPolicyAsync);
            SecurityPreferencesCommand = new CustomAsyncCommand(SecurityPreferencesAsync);
        }

        public ICommand LogOutCommand { get; private set; }
        public ICommand EditProfileCommand { get; private set; }
        public IAsyncCommand PasswordCommand { get; private set; }
        public IAsyncCommand EmailCommand { get; private set; }
        public IAsyncCommand SettingsCommand { get; private set; }
        public IAsyncCommand CompleteProfileCommand { get; private set; }
        public IAsyncCommand PersonalPaymentMethodsCommand { get; private set; }
        public IAsyncCommand DeleteAppProfileCommand { get; }
        public IAsyncCommand PrivacyPolicyCommand { get; }
        public IAsyncCommand CallDivertCommand { get; }
        public IAsyncCommand CallDivertEditCommand { get; }
        public IAsyncCommand SecurityPreferencesCommand { get; }

        /// <summary>
        /// Evaluated on every read, so it reflects the user's current permission set rather than a
        /// value stored at construction.
        /// </summary>
        public bool HasEditEmailAndPasswordPermission => UserContext.HasPermission(UserPermission.EditUserCredentials);

        public ImageSource ProfileImage
        {
            get => _profileImage;
            set => SetProperty(ref _profileImage, value);
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string Badge
        {
            get => _badge;
            set => SetProperty(ref _badge, value);
        }
        
        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        /// <summary>
        /// Changing the number also raises HasPrimaryPhoneData, because that value is computed and
        /// has no setter of its own.
        /// </summary>
        public string PrimaryPhone
        {
            get => _primaryPhone;
            set => SetProperty(ref _primaryPhone, value, onChanged: () =>
            {
                OnPropertyChanged(nameof(HasPrimaryPhoneData));
            });
        }

        /// <summary>
        /// Raises HasSecondaryPhoneData for the same reason as PrimaryPhone.
        /// </summary>
        public string SecondaryPhone
        {
            get => _secondaryPhone;
            set => SetProperty(ref _secondaryPhone, value, onChanged: () =>
            {
                OnPropertyChanged(nameof(HasSecondaryPhoneData));
            });
        }

        /// <summary>
        /// Raises HasContactEmail so bindings re-check the computed visibility.
        /// </summary>
        public string ContactEmail
        {
            get => _contactEmail;
            set => SetProperty(ref _contactEmail, value, onChanged: () =>
            {
                OnPropertyChanged(nameof(HasContactEmail));
            });
        }

        public bool IsAdmin
        {
            get => _isAdmin;
            set => SetProperty(ref _isAdmin, value);
        }

        /// <summary>
        /// True only when contact data is allowed and at least one address line passes IsValid. The
        /// HasContactData setter does not raise this property, so MyContactRequestAsync raises it
        /// once the lines are filled.
        /// </summary>
        public bool HasAddressData => HasContactData && (AddressLine1.IsValid() || AddressLine2.IsValid() || AddressLine3.IsValid());

        /// <summary>
        /// Each phone flag needs both contact permission and a number accepted by
        /// CheckPhoneNumberValidity. HasPhoneData combines the two, so one usable number is enough.
        /// </summary>
        public bool HasPrimaryPhoneData => HasContactData && PrimaryPhone.CheckPhoneNumberValidity();
        public bool HasSecondaryPhoneData => HasContactData && SecondaryPhone.CheckPhoneNumberValidity();
        public bool HasPhoneData => HasPrimaryPhoneData || HasSecondaryPhoneData;
        public bool HasContactEmail => HasContactData && ContactEmail.IsValid();

        /// <summary>
        /// Set to true in OnNavigatedToAsync only when the user may see company contact details. It
        /// gates all the computed Has... contact flags.
        /// </summary>
        public bool HasContactData
        {
            get => _hasContactData;
            set => SetProperty(ref _hasContactData, value);
        }

        public string AddressLine1
        {
            get => _addressLine1;
            set => SetProperty(ref _addressLine1, value);
        }

        public string AddressLine2
        {
            get => _addressLine2;
            set => SetProperty(ref _addressLine2, value);
        }

        public string AddressLine3
        {
            get => _addressLine3;
            set => SetProperty(ref _addressLine3, value);
        }

        public string MySettingsText
        {
            get => _mySettingsText;
            set => SetProperty(ref _mySettingsText, value);
        }

        public bool IsPaymentsAvailable
        {
            get => _isPaymentsAvailable;
            set => SetProperty(ref _isPaymentsAvailable, value);
        }

        public bool IsCallDivertAvailable
        {
            get => _isCallDivertAvailable;
            set => SetProperty(ref _isCallDivertAvailable, value);
        }

        public bool IsCallDivertAssigned
        {
            get => _isCallDivertAssigned;
            set => SetProperty(ref _isCallDivertAssigned, value);
        }

        public string MyPaymentMethodsText
        {
            get => _myPaymentMethodsText;
            set => SetProperty(ref _myPaymentMethodsText, value);
        }

        public bool IsSecurityPreferencesAccessible
        {
            get => _isSecurityPreferencesAccessible;
            set => SetProperty(ref _isSecurityPreferencesAccessible, value);
        }

        /// <summary>
        /// For example, version "2.3.0" and build "145" give the translated version label followed
        /// by "2.3.0 (145)".
        /// </summary>
        public string AppVersion => Translator[StringResourcesKeys.App.TextVersion] + _appInfo.VersionString + " (" + _appInfo.BuildString + ")";

        public string PrivacyPolicyLabel => Translator[StringResourcesKeys.SettingsPage.LabelPrivacyPolicy] + ":";

        /// <summary>
        /// Shows the loader before navigation completes. OnNavigatedToAsync hides it after its
        /// requests finish.
        /// </summary>
        public override Task OnNavigatingToAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();
            return base.OnNavigatingToAsync(navigationParameters);
        }

        /// <summary>
        /// Settings may arrive from the previous page or saved state. In that case
        /// SettingsRequestAsync is left out and the passed list is used for the summary text.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            navigationParameters.TryGetValue(NavigationKeys.MyProfileSettings, out _settings);

            if (_loginService.IsLoggedIn)
            {
                // Security preferences are offered only when external registration is on and the
                // user signed in through OpenID Connect.
                IsSecurityPreferencesAccessible =
                    _uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration &&
                    _authService.AuthenticationType == AuthenticationType.OpenIdConnect;

                // Request factories are collected first and run together later. Optional ones are
                // added only when their data is missing or the user's setup or permissions allow
                // them.
                var requests = new List<Func<Task<ResponseData>>>();
                Task<ResponseData> telephonyTask = null;
                if (UserContext.IsCompanySetupCompleted)
                {
                    // The telephony lookup starts here as soon as it is created, outside the
                    // request list, so it runs alongside the other requests.
                    telephonyTask = TelephonyRequestsAsync(cancellationToken);
                }

                if (_languages == null)
                {
                    requests.Add(() => LanguagesRequestAsync(cancellationToken));
                }

                if (_settings == null)
                {
                    requests.Add(() => SettingsRequestAsync(cancellationToken));
                }

                // The profile request is always added. MyProfileRequestAsync fills Name and Badge
                // only when they are still empty, while the contact request assigns them
                // unconditionally, so a successful contact response sets the name in either order.
                requests.Add(() => MyProfileRequestAsync(cancellationToken));

                if (UserContext.HasPermission(UserPermission.AccessCompanyContactDetails))
                {
                    requests.Add(() => MyContactRequestAsync(cancellationToken));
                    // Set before the requests run so the computed contact flags are already
                    // enabled when MyContactRequestAsync raises them.
                    HasContactData = true;
                }

                // The payment requests need both the personal-cards feature and a completed
                // company setup.
                if (_uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled && UserContext.IsCompanySetupCompleted)
                {
                    requests.Add(() => CheckPaymentMethodsEnabledRequestAsync(cancellationToken));
                    requests.Add(() => PaymentCardRequestAsync(cancellationToken));
                }

                // Waits for both the telephony task and the other requests, so the loader stays
                // visible until everything has finished.
                if (telephonyTask != null)
                {
                    await Task.WhenAll(telephonyTask, ProcessRequests(sequentialFuncs: requests));
                }
                else
                {
                    await ProcessRequests(sequentialFuncs: requests);
                }

                // Runs after the requests because it needs both _settings and _languages, which
                // the requests may have just filled.
                UpdateSettingsText(_settings);
                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
                HideLoader();
            }
        }

        /// <summary>
        /// Stores the cached languages and settings and marks the segment for re-initialisation, so
        /// a restored page can skip fetching them again.
        /// </summary>
        public override NavigationSegment SaveState()
        {
            var segment = base.SaveState();
            segment.ShouldInitialize = true;
            segment.NavigationParameters = new NavigationParameters
            {
                [NavigationKeys.MyProfileLanguages] = _languages,
                [NavigationKeys.MyProfileSettings] = _settings
            };
            return segment;
        }

        /// <summary>
        /// Only the languages are read back here. Settings are read from the same parameters in
        /// OnNavigatedToAsync.
        /// </summary>
        public override Task Resume(INavigationParameters navigationParameters)
        {
            navigationParameters.TryGetValue(NavigationKeys.MyProfileLanguages, out _languages);
            return base.Resume(navigationParameters);
        }

        /// <summary>
        /// Replaces the cached settings with a list copy only on a successful response with data.
        /// Otherwise any existing cache is kept and the response is still returned to the caller.
        /// </summary>
        private async Task<ResponseData> SettingsRequestAsync(CancellationToken cancellationToken = default)
        {
            var response = await _preferencesRemoteService.GetMyPreferences(cancellationToken);

            if (response.IsSuccessful && response.Data != null)
            {
                _settings = response.Data.ToList();
            }

            return response;
        }

        /// <summary>
        /// Card availability is only ever switched on, never back off. A response without the Card
        /// method leaves IsPaymentsAvailable as it was. The change is marshalled to the main
        /// thread.
        /// </summary>
        private async Task<ResponseData> CheckPaymentMethodsEnabledRequestAsync(CancellationToken cancellationToken = default)
        {
            var response = await _paymentRemoteService.GetAvailablePersonalPaymentMethods(PaymentMethodsLocationType.DefaultCentre, cancellationToken: cancellationToken);
            if (response != null && response.IsSuccessful && response.Data.Contains(PaymentMethodType.Card))
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() => IsPaymentsAvailable = true);
            }

            return response;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("GalroNexCodeSecurityAnalysis",
            "CorrectCultureUsedInStringOperations-SRCS003:The right culture should be used when changing case",
            Justification = "<Pending>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("GalroNexCodeSecurityAnalysis",
            "StringComparison-SRCS005:Use String.ToUpper() instead using explicit type",
            Justification = "<Pending>")]
        private async Task<ResponseData> MyContactRequestAsync(CancellationToken cancellationToken = default)
        {
            var response = await _contactRemoteService.GetMyContact(cancellationToken);

            if (response.IsSuccessful && response.Data != null)
            {
                var contact = response.Data;
                Name = contact.PersonalName.ToString(PersonName.PersonalNameFormat.FirstNameLastName, Translator.CurrentCultureInfo);
                Badge = contact.PersonalName.ToString(PersonName.PersonalNameFormat.Initials, Translator.CurrentCultureInfo);
                
                if (response.Data.Address != null)
                {
                    // Three display lines: the address string, then city, county and postcode,
                    // then the country name looked up from the ISO code.
                    AddressLine1 = response.Data.Address.ToAddressString();
                    AddressLine2 = GetAddressDetails(response.Data.Address);

                    // The country name needs a second remote call, so AddressLine3 is set only
                    // after that lookup returns.
                    string countryName = await GetCountryNameAsync(response.Data.Address.CountryIsoCode, cancellationToken);

                    AddressLine3 = countryName;
                }
                // The "secondary" number is just the first entry of the PhoneNumbers collection,
                // and is null when that collection is null or empty.
                PrimaryPhone = response.Data.PrimaryPhoneNumber?.TelephoneNumber;
                SecondaryPhone = GetSecondaryPhoneNumber(response.Data.PhoneNumbers);
                ContactEmail = contact.EmailAddress;
                OnPropertyChanged(nameof(HasPhoneData));
                OnPropertyChanged(nameof(HasAddressData));
            }

            return response;
        }

        /// <summary>
        /// Fetches the whole country list on each call and returns the name whose three-letter code
        /// equals the argument using case-sensitive string equality. It returns null on a failed
        /// request or when no country matches.
        /// </summary>
        private async Task<string> GetCountryNameAsync(string threeLetterCountryCode, CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest(() => _countriesRemoteService.GetCountries(cancellationToken));

            if (response?.IsSuccessful == true)
            {
                return response.Data.FirstOrDefault(a => a.IsoCodeThreeLetter == threeLetterCountryCode)?.Name;
            }

            return null;
        }

        private string GetSecondaryPhoneNumber(IEnumerable<PhoneNumber> phoneNumbers)
        {
            if (phoneNumbers.IsNullOrEmpty())
            {
                return null;
            }

            return phoneNumbers.FirstOrDefault()?.TelephoneNumber;
        }

        /// <summary>
        /// Joins the parts that pass IsValid, each of city and county followed by Symbols.Comma.
        /// For example, city "Leeds", an invalid county and postcode "LS1" give "Leeds" + comma +
        /// "LS1". With only a city the result ends in the separator, and with no valid parts it is
        /// empty.
        /// </summary>
        private string GetAddressDetails(Address address)
        {
            var builder = new StringBuilder();

            if (address.City.IsValid())
            {
                builder.Append(address.City);
                builder.Append(Symbols.Comma);
            }

            if (address.CountyStateProvince.IsValid())
            {
                builder.Append(address.CountyStateProvince);
                builder.Append(Symbols.Comma);
            }

            if (address.Postcode.IsValid())
            {
                builder.Append(address.Postcode);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Keeps the profile id for the settings page and takes the login email. Name and badge are
        /// used only as a fallback when the contact request has not already filled them.
        /// </summary>
        private async Task<ResponseData> MyProfileRequestAsync(CancellationToken cancellationToken = default)
        {
            var response = await _profileRemoteService.GetMyProfile(cancellationToken);

            if (response.IsSuccessful && response.Data != null)
            {
                _profileId = response.Data.Id;
                Email = response.Data.Email;
                if (string.IsNullOrEmpty(Name))
                {
                    Name = response.Data.PersonalName.ToString(PersonName.PersonalNameFormat.FirstNameLastName, Translator.CurrentCultureInfo);
                }
                if (string.IsNullOrEmpty(Badge))
                {
                    Badge = response.Data.PersonalName.ToString(PersonName.PersonalNameFormat.Initials, Translator.CurrentCultureInfo);
                }
            }

            return response;
        }

        /// <summary>
        /// Formats the card type, last four digits and holder into the enabled-card description. It
        /// posts the update to the main thread without waiting for it.
        /// </summary>
        private async Task<ResponseData> PaymentCardRequestAsync(CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest(() => _paymentRemoteService.GetPrimaryPersonalPaymentMethod(cancellationToken));

            if (response is {IsSuccessful: true, Data: not null})
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    MyPaymentMethodsText = string.Format(CultureInfo.CurrentCulture, Translator[StringResourcesKeys.MyProfilePage.DescriptionEnabledCard],
                        response.Data.PaymentCard.CardTypeName,
                        response.Data.PaymentCard.CardNumberLast4,
                        response.Data.PaymentCard.CardHolder);
                });
            }

            return response;
        }

        /// <summary>
        /// Error messages are suppressed, so a failed telephony lookup leaves the call-divert flags
        /// unchanged without showing an error. Divert counts as available when any centre is
        /// active. Assignment is then checked with a second call, and it is true when at least one
        /// assignment is returned.
        /// </summary>
        private async Task<ResponseData> TelephonyRequestsAsync(CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest(() => _callDivertRemoteService.GetLocationTelephoneSettingsAsync(cancellationToken), showErrorMessage: false);

            if (response.IsSuccessful)
            {
                _centres = response.Data;
                IsCallDivertAvailable = response.Data.Any(a=>a.IsActive);

                if (IsCallDivertAvailable)
                {
                    var telephonyAssignmentResponse = await _callDivertRemoteService.GetTelephonyAssignmentAsync(cancellationToken);
                    if (telephonyAssignmentResponse.IsSuccessful)
                        IsCallDivertAssigned = telephonyAssignmentResponse.Data.Count > 0;
                }
            }

            return response;
        }

        /// <summary>
        /// Fetches languages only when none are cached. It always returns a synthetic 200 response
        /// with no data, so ProcessRequests sees success whether or not a fetch happened.
        /// </summary>
        private async Task<ResponseData> LanguagesRequestAsync(CancellationToken cancellationToken = default)
        {
            var lang = _languages;

            if (lang == null)
            {
                _languages = (await _onBoardingRemoteService.GetLanguages(cancellationToken)).ToList();
            }

            return new ResponseData(200, null);
        }

        /// <summary>
        /// Builds the settings summary from the preferred language's display name and the distance
        /// unit label. For example, a LocaleId setting "2057" selects the language whose Lcid
        /// prints as "2057". A missing or non-numeric DistanceUnit value falls back to Mi. The
        /// result is that display name and the label found by formatting the unit name into the
        /// LabelDistanceUnit key, joined by Symbols.Comma.
        /// </summary>
        private void UpdateSettingsText(IList<PreferenceSetting> settings)
        {
            if (settings == null) return;

            var distanceUnitStrings = new List<string>();

            var localeIdSetting = settings.FirstOrDefault(a => a.PreferenceSettingType == PreferenceSettingType.LocaleId);
            Language language;
            // With a stored locale, the language is matched by Lcid text. Otherwise it is matched
            // against the translator's current culture name, and if nothing matches, the name is
            // simply left out of the summary.
            if (localeIdSetting?.Value != null)
            {
                language = _languages.FirstOrDefault(a => localeIdSetting.Value.Equals(a.Lcid.ToString()));
            }
            else
            {
                language = _languages.FirstOrDefault(a => a.CultureName == Translator.CurrentCulture);
            }

            var distanceSetting = settings.FirstOrDefault(a => a.PreferenceSettingType == PreferenceSettingType.DistanceUnit);

            DistanceUnit distanceUnit = distanceSetting != null && int.TryParse(distanceSetting.Value, out int v) ? (DistanceUnit)v : DistanceUnit.Mi;

            if (!string.IsNullOrWhiteSpace(language?.DisplayName))
            {
                distanceUnitStrings.Add(language.DisplayName);
            }

            distanceUnitStrings.Add(Translator[string.Format(StringResourcesKeys.MyProfilePage.LabelDistanceUnit, distanceUnit)]);

            MySettingsText = string.Join(Symbols.Comma, distanceUnitStrings);
        }

        #region Command Methods
        private async Task LogOutAsync()
        {
            // The loader stays up until the main page has been replaced with the login welcome
            // flow.
            ShowLoader(true);
            //Logout from all stuff and reset navigation stack
            await _loginService.LogoutAsync();
            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();
            HideLoader();
        }

        private async Task EditProfileAsync()
        {
            await NavigationService.NavigateAsync<UpdateProfilePageViewModel>();
        }

        /// <summary>
        /// The change-password page receives the current login email in its navigation parameters.
        /// </summary>
        private async Task PasswordAsync()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                {NavigationKeys.ProfileEmailAddress, Email}
            };

            await NavigationService.NavigateAsync<ChangePasswordPageViewModel>(parameters);
        }

        /// <summary>
        /// The update-email page also starts from the current login email.
        /// </summary>
        private async Task EmailAsync()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                {NavigationKeys.ProfileEmailAddress, Email}
            };

            await NavigationService.NavigateAsync<UpdateEmailPageViewModel>(parameters);
        }

        /// <summary>
        /// Passes the cached languages and settings so the settings page can use them without
        /// fetching them itself, along with the profile id.
        /// </summary>
        private async Task SettingsAsync()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                {NavigationKeys.ProfileExternalId, _profileId},
                {NavigationKeys.MyProfileLanguages, _languages},
                {NavigationKeys.MyProfileSettings, _settings}
            };

            await NavigationService.NavigateAsync<SettingsAndPreferencesPageViewModel>(parameters);
        }

        private async Task CompleteProfileAsync()
        {
            await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>();
        }

        private async Task DeleteAppProfileAsync()
        {
            await NavigationService.NavigateAsync<DeleteAppProfilePageViewModel>();
        }

        private async Task PersonalPaymentMethodsAsync()
        {
            await NavigationService.NavigateAsync<PersonalPaymentMethodsPageViewModel>();
        }

        private async Task PrivacyPolicyAsync()
        {
            // Shown as a popup with empty parameters rather than by navigating to a page.
            await PopupService.ShowPopup<PrivacyPolicyPopupPageViewModel>(new NavigationParameters());
        }

        /// <summary>
        /// The centres stored by TelephonyRequestsAsync are cast to CentreInfo and passed as a list
        /// to the call-divert intro page.
        /// </summary>
        private async Task CallDivertAsync()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                {NavigationKeys.CentreInfo, _centres.Cast<CentreInfo>().ToList()}
            };

            await NavigationService.NavigateAsync<CallDivertIntroPageViewModel>(parameters);
        }

        private async Task CallDivertEditAsync()
        {
            await NavigationService.NavigateAsync<CallDivertSettingsPageViewModel>();
        }

        private async Task SecurityPreferencesAsync()
        {
            await NavigationService.NavigateAsync<SecurityPreferencesPageViewModel>();
        }

        #endregion
    }
}
