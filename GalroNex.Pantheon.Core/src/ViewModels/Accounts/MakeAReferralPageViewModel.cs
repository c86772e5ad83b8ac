/*
 * Backs a referral form where a signed-in user enters a person's first and last name, email, phone
 * number with country, a test centre location typed into a search-with-suggestions service, and a
 * terms checkbox. On navigation it loads the referral configuration (terms URL and reward texts),
 * then the country list, then location suggestions. If no phone country is set yet, it presets one
 * from the ISO code of the user's own contact address. The name, email and phone values, the
 * search text, the checkbox and the phone manager's general validation action all re-raise
 * CanExecute on the submit command, so the button tracks the form. A successful submit shows a
 * toast and clears the form; leaving by Back with anything entered asks for confirmation, and a
 * deep link while signed out redirects to login.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.Referral;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Implements IDeepLinkAware through CanPreloadDeeplinkData, which decides from the auth state
    /// whether deep-link entry may go on.
    /// </summary>
    public sealed class MakeAReferralPageViewModel : BaseViewModel, IDeepLinkAware
    {
        private readonly IReferralsRemoteService referralsRemoteService;
        private Validatable<string> firstName;
        private Validatable<string> lastName;
        private Validatable<string> email;
        private readonly IContactRemoteService contactRemoteService;
        private readonly ICountryManager countryManager;
        private string referralRewardMessage;
        private string referralRewardDetailMessage;
        /// <summary>
        /// Part of the submit gate: CanExecuteSubmitReferralCommand is false while this is
        /// unticked, whatever the fields hold.
        /// </summary>
        private bool isTermsAndConditionsChecked;
        private readonly ICompanyPickerService companyPickerService;
        private readonly ILauncher launcher;
        /// <summary>
        /// Null until LoadReferralConfiguration succeeds, and CanExecuteTermsAndConditionsCommand
        /// reads it, so the terms command stays disabled until then or when the configuration call
        /// fails.
        /// </summary>
        private string termsAndConditionsUrl;
        private readonly IAuthService authService;
        private readonly IAuthCoordinator authCoordinator;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ICentresSearchService searchWithSuggestionsContext;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IPhoneNumberManager phoneNumberManager;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand submitReferralCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand termsAndConditionCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand phoneCountryPickerCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<string> validatePhoneNumberCommand;

        /// <summary>
        /// Five dependencies come from dependencyWrapper and the rest are injected directly;
        /// uiConfigurationRemoteService is read once here for the email regex and not kept.
        /// </summary>
        public MakeAReferralPageViewModel(
            IDependencyWrapper<MakeAReferralPageViewModel> dependencyWrapper,
            IUiConfigurationRemoteService uiConfigurationRemoteService,
            ICentresSearchService searchManager,
            ILauncher launcher,
            IAuthService authService,
            IAuthCoordinator authCoordinator,
            IBaseService baseService)
            : base(baseService)
        {
            referralsRemoteService = dependencyWrapper.Get<IReferralsRemoteService>();
            contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            countryManager = dependencyWrapper.Get<ICountryManager>();
            companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();
            phoneNumberManager = dependencyWrapper.Get<IPhoneNumberManager>();
            searchWithSuggestionsContext = searchManager;
            this.launcher = launcher;
            this.authService = authService;
            this.authCoordinator = authCoordinator;

            // Both managers are initialised with this view model before any of their other members
            // are used or wired further down.
            countryManager.Init(this);
            PhoneNumberManager.Init(this);
            // Gives the manager a callback that re-raises CanExecute on the submit command, so it
            // can refresh the submit button's state when it runs that action.
            PhoneNumberManager.SetGeneralValidationAction(ExecuteNotifyCanExecuteSubmitReferralCommand);
            this.SearchWithSuggestionsContext.Placeholder = Translator[TranslationConstants.TestCentre];

            // Search text changes do nothing but refresh the submit state, because a non-empty
            // location is one of the submit conditions.
            this.SearchWithSuggestionsContext.TextChangedCommand = new CustomAsyncCommand(SearchWithSuggestionsContextTextChangedCommandTask);
            // The CanExecute predicate reads a property, so it is re-evaluated on each
            // RaiseCanExecuteChanged call rather than cached.
            submitReferralCommand = new CustomAsyncCommand(
                ExecuteSubmitReferralCommand,
                () => CanExecuteSubmitReferralCommand);
            termsAndConditionCommand = new CustomAsyncCommand(
                ExecuteTermsAndConditionsCommand,
                () => CanExecuteTermsAndConditionsCommand);
            phoneCountryPickerCommand = new CustomAsyncCommand(PhoneCountryPickerCommandOnExecute);
            // Its CanExecute takes the argument "as string", so a null, empty or non-string
            // argument disables phone validation.
            validatePhoneNumberCommand = new CustomAsyncCommand<string>(ExecuteValidatePhoneNumberCommand, CanExecuteValidatePhoneNumberCommand);

            // The three fields are created before rules and handlers are attached, and each goes
            // through its setter so bindings are notified.
            FirstName = new Validatable<string>();
            LastName = new Validatable<string>();
            Email = new Validatable<string>();

            FirstName.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[TranslationConstants.FieldRequired],
            });
            LastName.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[TranslationConstants.FieldRequired],
            });
            // Email needs both rules to pass: a value, and a match against the regex from the UI
            // configuration; each rule carries its own message.
            Email.AddRules(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[TranslationConstants.FieldRequired],
            }, new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex)
            {
                ValidationMessage = Translator[TranslationConstants.EmailValidationError],
            });

            // One shared handler for the three fields and the primary phone value; Destroy removes
            // the same four subscriptions.
            FirstName.ValueChanged += FirstNameLastNameEmailAndPhoneValueChanged;
            LastName.ValueChanged += FirstNameLastNameEmailAndPhoneValueChanged;
            Email.ValueChanged += FirstNameLastNameEmailAndPhoneValueChanged;
            PhoneNumberManager.PhonePrimary.ValueChanged += FirstNameLastNameEmailAndPhoneValueChanged;
        }

        #region Properties

        public ICentresSearchService SearchWithSuggestionsContext => searchWithSuggestionsContext;
        public IPhoneNumberManager PhoneNumberManager => phoneNumberManager;
        public IAsyncCommand SubmitReferralCommand => submitReferralCommand;
        public IAsyncCommand TermsAndConditionCommand => termsAndConditionCommand;
        public IAsyncCommand PhoneCountryPickerCommand => phoneCountryPickerCommand;
        public IAsyncCommand<string> ValidatePhoneNumberCommand => validatePhoneNumberCommand;

        public Validatable<string> FirstName
        {
            get => firstName;
            set => SetProperty(ref firstName, value);
        }

        public Validatable<string> LastName
        {
            get => lastName;
            set => SetProperty(ref lastName, value);
        }

        public Validatable<string> Email
        {
            get => email;
            set => SetProperty(ref email, value);
        }

        public bool IsTermsAndConditionsChecked
        {
            get => isTermsAndConditionsChecked;
            set
            {
                // SetProperty returns whether the stored value changed, so re-setting the same
                // value does not re-raise submit's CanExecute.
                if (SetProperty(ref isTermsAndConditionsChecked, value))
                {
                    SubmitReferralCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string ReferralRewardMessage
        {
            get => referralRewardMessage;
            set => SetProperty(ref referralRewardMessage, value);
        }
        public string ReferralRewardDetailMessage
        {
            get => referralRewardDetailMessage;
            set => SetProperty(ref referralRewardDetailMessage, value);
        }

        /// <summary>
        /// Example: terms ticked, names, email and phone valid, but the location text empty gives
        /// false, because AreRequiredFieldsValid also needs the location.
        /// </summary>
        public bool CanExecuteSubmitReferralCommand =>
            IsTermsAndConditionsChecked && AreRequiredFieldsValid();

        public bool CanExecuteTermsAndConditionsCommand => !termsAndConditionsUrl.IsNullOrEmpty();

        /// <summary>
        /// Used as the validate-phone command's CanExecute; for instance 5 (an int) becomes null
        /// through "as" and yields false.
        /// </summary>
        public bool CanExecuteValidatePhoneNumberCommand(object arg) => !string.IsNullOrEmpty(arg as string);
        #endregion

        #region Base Overrides

        /// <summary>
        /// Steps run in sequence: configuration first, then countries (which may preset the phone
        /// country from the contact), then suggestions, then the base handler, with the loader
        /// shown at the start and hidden at the end.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            ShowLoader(false);
            await LoadReferralConfiguration();
            await LoadCountries();
            await SearchWithSuggestionsContext.LoadSuggestionsAsync();

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            HideLoader();
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // Only Back navigation gets a confirmation; every other mode goes to the base check.
            switch (navigationParameters.NavigationMode)
            {
                case NavigationMode.Back:
                {
                    // Leaves freely only when all five texts are null or empty and the box is
                    // unticked; ticking just the checkbox is enough to trigger the popup.
                    if (string.IsNullOrEmpty(FirstName.Value) &&
                        string.IsNullOrEmpty(LastName.Value) &&
                        string.IsNullOrEmpty(Email.Value) &&
                        string.IsNullOrEmpty(PhoneNumberManager.PhonePrimary.Value) &&
                        string.IsNullOrEmpty(SearchWithSuggestionsContext.Text) &&
                        !IsTermsAndConditionsChecked)
                    {
                        return true;
                    }

                    var parameters = new NavigationParameters
                    {
                        [NavigationParameterConstants.Message] = Translator[TranslationConstants.LeaveScreenMessage]
                    };

                    // The popup's bool result is returned as is: true allows leaving, false keeps
                    // the user on the form with the data intact.
                    var shouldNavigateBack =
                        await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters);

                    return shouldNavigateBack;
                }
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        /// <summary>
        /// Returns true when authenticated so deep-link handling can continue; otherwise it starts
        /// the login navigation first and then returns false.
        /// </summary>
        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if (authService.IsAuthenticated)
            {
                return true;
            }

            await NavigateToLogin();
            return false;
        }

        #endregion

        #region Commands

        private async Task ExecuteSubmitReferralCommand()
        {
            // Clears earlier warning and error toasts before a new attempt so stale messages do
            // not sit beside the new result.
            await ToastService.HideAllWarningErrorMessages();
            // The location is the raw search text. PhoneNumber is the dial code,
            // CharacterConstants.Space and the local number joined, so "+44" and "7123456" give
            // "+44", the space constant, then "7123456".
            var request = new CreateReferralRequest
            {
                AgreedToTermsAndConditions = IsTermsAndConditionsChecked,
                Location = SearchWithSuggestionsContext.Text,
                Customer = new ReferralCustomer
                {
                    FirstName = FirstName.Value,
                    LastName = LastName.Value,
                    Email = Email.Value,
                    PhoneNumber = $"{PhoneNumberManager.PhonePrimaryCountry.DialCode}{CharacterConstants.Space}{PhoneNumberManager.PhonePrimary.Value}"
                }
            };
            ShowLoader();
            var responseData = await ProcessRequest(() => referralsRemoteService.SubmitNewReferral(request));
            
            // Only a successful response with data clears the form; on failure the entered values
            // stay so the user can retry, and the loader is hidden in both cases.
            if (responseData.IsSuccessful && responseData.Data != null)
            {
                ToastService.Success(null, Translator[TranslationConstants.ReferralInformationSentMessageText]);
                ClearForm();
            }
            HideLoader();
        }

        private async Task ExecuteTermsAndConditionsCommand()
        {
            // Reached through the command only when the URL is non-empty, since its CanExecute
            // checks termsAndConditionsUrl.
            await launcher.OpenAsync(termsAndConditionsUrl);
        }

        #endregion

        #region Methods

        /// <summary>
        /// On failure or missing data nothing is assigned, so the URL stays null and both reward
        /// messages stay unset.
        /// </summary>
        private async Task LoadReferralConfiguration()
        {
            var response = await ProcessRequest(() => referralsRemoteService.GetReferralConfiguration());
            if (response.IsSuccessful && response.Data != null)
            {
                termsAndConditionsUrl = response.Data.TermsAndConditionsUrl;
                TermsAndConditionCommand.RaiseCanExecuteChanged();

                // Amount and currency id are formatted with PriceWithNumberStringFormat, and the
                // result replaces the PriceWithNumber key in both translated templates through
                // Interpolate.
                var currency = string.Format(TranslationConstants.PriceWithNumberStringFormat, response.Data.ReferralReward.Amount,
                    response.Data.ReferralReward.Currency.Id);

                var dictionaryPosition = new Dictionary<string, string>
                {
                    {TranslationConstants.PriceWithNumber, currency}
                };

                this.ReferralRewardMessage = Translator[TranslationConstants.ReferralRewardMessageText].Interpolate(dictionaryPosition);

                this.ReferralRewardDetailMessage = Translator[TranslationConstants.ReferralRewardDetailMessageText].Interpolate(dictionaryPosition);
            }
        }

        /// <summary>
        /// OnNavigatedToAsync calls this without a token and ignores the returned response; the
        /// token is passed on to the contact lookup.
        /// </summary>
        private async Task<ResponseData> LoadCountries(CancellationToken cancellationToken = default)
        {
            var countriesResponse = await countryManager.LoadCountries(cancellationToken);

            // The country preset runs only after the countries load successfully and only when the
            // manager has no primary country, so a country it already holds is kept.
            if (countriesResponse.IsSuccessful && countriesResponse.Data != null && PhoneNumberManager.PhonePrimaryCountry == null)
            {
                // Auto set the country based on the user's ISO.
                await LoadContactDetailsPhoneNumber(cancellationToken);
            }

            return countriesResponse;
        }

        private async Task ExecuteValidatePhoneNumberCommand(string arg)
        {
            // Checks the number against the currently selected primary country and passes
            // PhonePrimary as the target that receives the result.
            await PhoneNumberManager.ValidatePhoneNumber(arg, PhoneNumberManager.PhonePrimaryCountry, PhoneNumberManager.PhonePrimary);
        }

        private async Task LoadContactDetailsPhoneNumber(CancellationToken cancellationToken = default)
        {
            var response = await contactRemoteService.GetMyContact(cancellationToken);

            if (response.IsSuccessful && response.Data != null)
            {
                // Uses the country list loaded just before, which is why this runs only from
                // LoadCountries after a successful load; the two leading arguments are passed as
                // null.
                await PhoneNumberManager.SetPhonePrimary(null, null, response.Data.Address.CountryIsoCode, countryManager.Countries,
                    cancellationToken: cancellationToken);
            }
        }

        private Task SearchWithSuggestionsContextTextChangedCommandTask()
        {
            SubmitReferralCommand.RaiseCanExecuteChanged();
            return Task.CompletedTask;
        }

        private bool AreRequiredFieldsValid()
        {
            // The checks short-circuit left to right, and the location condition requires
            // non-empty search text, not a picked suggestion.
            return FirstName.IsValid && LastName.IsValid && Email.IsValid && PhoneNumberManager.PhonePrimary.IsValid && !SearchWithSuggestionsContext.Text.IsNullOrEmpty();
        }

        /// <summary>
        /// Resets each value and its IsDirty flag. The phone reset sits between
        /// IsPhoneNumberUpdating true and false, so keep that order when touching it. Unticking the
        /// box last leaves submit disabled.
        /// </summary>
        private void ClearForm()
        {
            FirstName.Value = string.Empty;
            FirstName.IsDirty = false;
            LastName.Value = string.Empty;
            LastName.IsDirty = false;
            Email.Value = string.Empty;
            Email.IsDirty = false;
            PhoneNumberManager.IsPhoneNumberUpdating = true;
            PhoneNumberManager.PhonePrimary.Value = string.Empty;
            PhoneNumberManager.PhonePrimary.IsDirty = false;
            PhoneNumberManager.IsPhoneNumberUpdating = false;
            SearchWithSuggestionsContext.Text = string.Empty;
            IsTermsAndConditionsChecked = false;
        }

        private void FirstNameLastNameEmailAndPhoneValueChanged(object sender, EventArgs e)
        {
            SubmitReferralCommand.RaiseCanExecuteChanged();
        }

        public override void Destroy()
        {
            // The base cleanup runs first, then the four ValueChanged subscriptions made in the
            // constructor are removed.
            base.Destroy();

            FirstName.ValueChanged -= FirstNameLastNameEmailAndPhoneValueChanged;
            LastName.ValueChanged -= FirstNameLastNameEmailAndPhoneValueChanged;
            Email.ValueChanged -= FirstNameLastNameEmailAndPhoneValueChanged;
            PhoneNumberManager.PhonePrimary.ValueChanged -= FirstNameLastNameEmailAndPhoneValueChanged;
        }
        #endregion

        private async Task NavigateToLogin()
        {
            // Asks for replace navigation and the user login type, with this view model as the
            // type argument of the authenticated deep-link navigation.
            var navigationParameters = new NavigationParameters
            {
                { NavigationParameterConstants.IsReplaceNavigationRequired, true },
                { NavigationParameterConstants.LoginType, LoginType.User}
            };
            await authCoordinator.NavigateAuthenticatedDeeplink<MakeAReferralPageViewModel>(navigationParameters, null);
        }

        private void ExecuteNotifyCanExecuteSubmitReferralCommand()
        {
            SubmitReferralCommand.RaiseCanExecuteChanged();
        }

        private async Task PhoneCountryPickerCommandOnExecute()
        {
            // A new callback command is built on each open and passed with the current country;
            // the picked country reaches CPCommandOnExecute through it.
            var command = new AsyncCommand<Country>(CPCommandOnExecute);
            await companyPickerService.SelectCountry(countryManager, PhoneNumberManager.PhonePrimaryCountry, command);
        }

        private Task CPCommandOnExecute(Country item)
        {
            // Stores the new country before re-validating, so a number already typed is checked
            // against the chosen country, not the previous one.
            PhoneNumberManager.PhonePrimaryCountry = item;
            ValidatePhoneNumberCommand.Execute(PhoneNumberManager.PhonePrimary.Value);
            return Task.CompletedTask;
        }
    }
}
