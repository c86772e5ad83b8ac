/*
 * Drives the email-confirmation step of registration. It holds an email and a confirmation code as
 * validated values, sends a code to the email (after a captcha popup when a captcha provider is
 * set), and verifies the code before moving on to profile entry. Navigation parameters seed the
 * email, registration status and balance-check flag, and arriving on the page fetches the captcha
 * provider. Command availability depends on IsBusy, the countdown flag and validation, so
 * value-change handlers, the countdown setter and the busy override raise CanExecuteChanged. A
 * countdown flag, set when a code is sent, blocks resending until the view runs
 * CountdownCompletedCommand.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Captcha;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;
using Rg.Plugins.Popup.Extensions;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using LoginType = GalroNex.Pantheon.Models.Models.Common.LoginType;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed class ConfirmEmailPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Read in OnNavigatedToAsync to fetch the captcha provider that decides IsGenericMode.
        /// </summary>
        public readonly ICaptchaRemoteService _captchaRemoteService;

        private readonly IRegistrationRemoteService _registrationRemoteService;

        private Validatable<string> _confirmationCode;

        /// <summary>
        /// While true, CanResendCode is false, so the resend button stays disabled.
        /// </summary>
        private bool _isCountdownStarted;

        /// <summary>
        /// Set true when CheckEmail reports an existing account; cleared after a code is sent
        /// successfully or when the email text changes.
        /// </summary>
        private bool _isLogInButtonVisible;

        // This entity will be used for log in after registration
        private Validatable<string> _email;

        /// <summary>
        /// Starts as NoCaptcha, so resending needs no captcha until OnNavigatedToAsync gets a
        /// provider; a failed provider request leaves the previous value.
        /// </summary>
        private CaptchaProvider _captchaProvider = CaptchaProvider.NoCaptcha;

        /// <summary>
        /// Comes from the navigation parameters or from the last successful CheckEmail, and is
        /// forwarded to the profile page.
        /// </summary>
        private RegistrationStatus _registrationStatus;

        /// <summary>
        /// Forwarded to the profile page only when true.
        /// </summary>
        private bool _isCheckingUserBalance;

        /// <summary>
        /// Set once from the UI configuration's resend email timeout; nothing else in this class
        /// reads or changes it.
        /// </summary>
        private int _resendCodeTimeoutInSeconds;

        public ConfirmEmailPageViewModel(IBaseService baseService,
            IRegistrationRemoteService registrationRemoteService,
            ICaptchaRemoteService captchaRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService)
        {
            _registrationRemoteService = registrationRemoteService;
            _captchaRemoteService = captchaRemoteService;
            Title = Translator[StringConstants.RegistrationPage];

            // The CanExecute delegates read CanResendCode and CanContinue, which are only re-read
            // when RaiseCanExecuteChanged is called, hence the handlers further down.
            ResendCodeCommand = new CustomAsyncCommand(ResendCode, CanExecuteResendCode);
            ContinueCommand = new CustomAsyncCommand(VerifyCodeAndNavigate, CanExecuteContinue);
            NavigateToLoginCommand = new CustomAsyncCommand(NavigateToLoginCommandImpl);
            EmailTextChangedCommand = new CustomAsyncCommand(OnEmailTextChanged);
            CountdownCompletedCommand = new CustomAsyncCommand(OnCountdownCompleted);

            // Both values must exist before the rules and ValueChanged subscriptions below, which
            // dereference them.
            ConfirmationCode = new Validatable<string>();
            Email = new Validatable<string>();

            ResendCodeTimeoutInSeconds = uiConfigurationRemoteService.UiConfiguration.ResendEmailTimeout;

            // Continue stays disabled until the code meets the minimum length of four.
            ConfirmationCode.AddRule(new StringLengthValidationRule
            {
                MinLength = 4, ValidationMessage =
                    Translator[StringConstants.VerifyOtpCorrectCodeValidation]
            });
            // The email gets two rules, a format check against the configured regex and a required
            // check, each with its own message.
            Email.AddRule(new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex)
            {
                ValidationMessage = Translator[StringConstants.EmailInvalidValidation]
            });
            Email.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[StringConstants.EmailEmptyValidation]
            });

            // These subscriptions are removed in Destroy.
            Email.ValueChanged += OnEmailValueChanged;
            ConfirmationCode.ValueChanged += OnConfirmationCodeValueChanged;
        }

        /// <summary>
        /// Validation runs on every read rather than being cached; because &amp;&amp;
        /// short-circuits, nothing is validated while busy, and Email is skipped when the code
        /// fails.
        /// </summary>
        public bool CanContinue => !IsBusy && ConfirmationCode.Validate() && Email.Validate();

        public bool CanResendCode => !IsBusy && !IsCountdownStarted && Email.Validate();

        /// <summary>
        /// Any provider other than NoCaptcha makes ResendCode get a captcha token first.
        /// </summary>
        private bool IsGenericMode => _captchaProvider != CaptchaProvider.NoCaptcha;

        public Validatable<string> ConfirmationCode
        {
            get => _confirmationCode;
            set => SetProperty(ref _confirmationCode, value);
        }

        public bool IsCountdownStarted
        {
            get => _isCountdownStarted;
            set
            {
                // CanResendCode depends on this flag, so the resend command is re-evaluated here;
                // otherwise the button would not update when the countdown starts or ends.
                SetProperty(ref _isCountdownStarted, value);
                ((AsyncCommand)ResendCodeCommand).RaiseCanExecuteChanged();
            }
        }

        public bool IsLogInButtonVisible
        {
            get => _isLogInButtonVisible;
            set => SetProperty(ref _isLogInButtonVisible, value);
        }

        public int ResendCodeTimeoutInSeconds
        {
            get => _resendCodeTimeoutInSeconds;
            set => SetProperty(ref _resendCodeTimeoutInSeconds, value);
        }

        public Validatable<string> Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public IAsyncCommand ResendCodeCommand { get; }

        public IAsyncCommand ContinueCommand { get; }

        public IAsyncCommand NavigateToLoginCommand { get; }

        public IAsyncCommand EmailTextChangedCommand { get; }

        public IAsyncCommand CountdownCompletedCommand { get; }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // An incoming email starts the countdown at once, so resend stays disabled until the
            // view reports the countdown finished.
            if (navigationParameters.TryGetValue(StringConstants.Email, out string email))
            {
                Email.Value = email;
                OnCountdownStarted();
            }

            if (navigationParameters.TryGetValue(StringConstants.RegistrationStatus, out string status))
            {
                // Enum.Parse throws if the string is not a RegistrationStatus member name.
                _registrationStatus = (RegistrationStatus)Enum.Parse(typeof(RegistrationStatus), status);
            }

            // The local named isRegistration holds the balance-check flag.
            if (navigationParameters.TryGetValue(StringConstants.IsCheckingUserBalance, out bool isRegistration))
            {
                _isCheckingUserBalance = isRegistration;
            }
        }
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Runs on every navigation to the page; on failure the captcha provider is left
            // unchanged.
            var response = await ProcessRequest(async () => await _captchaRemoteService.GetCaptchaProvider(cancellationToken));
            if (response.IsSuccessful)
            {
                _captchaProvider = response.Data;
            }
        }

        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await base.OnNavigatedFromAsync(navigationParameters);
            // Clearing on the main thread resets the code field so a return visit shows it empty
            // and without a validation error.
            await DeviceExtensions.InvokeOnMainThreadAsync(ClearConfirmationCode);
        }

        public override void Destroy()
        {
            base.Destroy();

            Email.ValueChanged -= OnEmailValueChanged;
            ConfirmationCode.ValueChanged -= OnConfirmationCodeValueChanged;
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            // IsBusy is part of CanContinue, so Continue is re-evaluated on the main thread
            // whenever busy state changes.
            DeviceExtensions.InvokeOnMainThreadAndForget(NotifyCanExecuteChanged);
        }

        /// <summary>
        /// Calls CheckEmail with the token (possibly null); on failure it hides the loader and
        /// returns with the status unchanged. The returned status then picks the path: Cognito or
        /// no-account statuses trigger a code email, an existing account shows an error and the
        /// login button, and any other status only hides the loader.
        /// </summary>
        private async Task CheckEmailAndSendCode(string captchaToken)
        {
            ShowLoader(true);
            var response = await ProcessRequest(async () => await _registrationRemoteService.CheckEmail(Email.Value, captchaToken));
            if (!response.IsSuccessful)
            {
                HideLoader();
                return;
            }

            _registrationStatus = response.Data;

            switch (_registrationStatus)
            {
                case RegistrationStatus.CognitoAccount:
                case RegistrationStatus.PantheonBssNoAccount:
                {
                    // The code is requested with a true flag; on failure no toast is shown and the
                    // login button keeps its state.
                    var otpResponse = await ProcessRequest(async () =>
                        await _registrationRemoteService.VerifyCustomersEmail(Email.Value, true));
                    if (otpResponse.IsSuccessful)
                    {
                        await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                        {
                            ToastService.Success(null, Translator[StringConstants.SentConfirmationCodeMessage]);
                            IsLogInButtonVisible = false;
                        });
                    }

                    break;
                }
                case RegistrationStatus.PantheonBssAccount:
                {
                    await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    {
                        ToastService.Error(null, Translator[StringConstants.AlreadyHaveAnAccount]);
                        IsLogInButtonVisible = true;
                    });
                    break;
                }
            }

            HideLoader();
        }

        private async Task VerifyCodeAndNavigate()
        {
            // Only BadRequest gets a specific message here, shown as the incorrect-code error.
            var generalErrorsPerStatusCodes = new Dictionary<ResponseStatus, string>()
            {
                {ResponseStatus.BadRequest, Translator[StringConstants.IncorrectRegistrationCode]},
            };

            ShowLoader(true);
            var response = await ProcessRequest<RegistrationTokenResponseDto>(CheckVerificationCode, generalErrorsPerStatusCodes);
            // The loader is hidden before checking the result, so it closes on failure too.
            HideLoader();
            if (response.IsSuccessful)
            {
                // The confirmation code travels under the PhoneNumberVerificationCode key.
                var navigationData = new NavigationParameters
                {
                    { StringConstants.Token, response.Data.Token},
                    { StringConstants.Email, Email.Value },
                    { StringConstants.PhoneNumberVerificationCode, ConfirmationCode.Value },
                    { StringConstants.RegistrationStatus, _registrationStatus }
                };

                // The flag is added only when true, so otherwise the profile page receives no such
                // key.
                if (_isCheckingUserBalance)
                {
                    navigationData.Add(StringConstants.IsCheckingUserBalance, _isCheckingUserBalance);
                }

                await NavigationService.NavigateAsync<RegistrationProfilePageViewModel>(navigationData);
            }
        }

        private bool CanExecuteResendCode()
        {
            return CanResendCode;
        }

        private bool CanExecuteContinue()
        {
            return CanContinue;
        }

        private async Task ResendCode()
        {
            // Stays null when no captcha provider is set.
            string captchaValue = null;

            if (IsGenericMode)
            {
                captchaValue = await GetCaptchaToken();
                // An empty or null popup result (e.g. a dismissed captcha) ends here before the
                // code is cleared or the countdown starts.
                if (string.IsNullOrEmpty(captchaValue))
                    return;
            }

            // The countdown starts before the request, so resend stays blocked for the whole
            // countdown even if sending fails.
            ConfirmationCode.Value = string.Empty;
            OnCountdownStarted();
            // Null is acceptable
            await CheckEmailAndSendCode(captchaValue);
        }

        private async Task OnEmailTextChanged()
        {
            // Editing the email hides the login button until CheckEmail reports an account again.
            await DeviceExtensions.InvokeOnMainThreadAsync(ClearLoginButton);
        }

        private async Task OnCountdownCompleted()
        {
            await DeviceExtensions.InvokeOnMainThreadAsync(OnCountdownFinished);
        }

        private async Task<string> GetCaptchaToken()
        {
            var parameters = new NavigationParameters
            {
                { StringConstants.CaptchaProvider, _captchaProvider }
            };
            // The popup receives the provider and returns its token string.
            return await PopupService.ShowPopupWithResult<CaptchaPopupPageViewModel, string>(parameters);
        }

        private async Task NavigateToLoginCommandImpl()
        {
            // Replaces the main page with the login welcome flow, passing the email and the Otp
            // login type.
            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel,
                LoginWelcomePageViewModel>(
                new NavigationParameters { { StringConstants.NavigateToLoginPage, true }, 
                    {StringConstants.Email, Email.Value }, { StringConstants.LoginType, LoginType.Otp} });
        }

        private void OnEmailValueChanged(object sender, EventArgs e)
        {
            // Both commands depend on the email's validation, so both are re-evaluated after stale
            // warnings are hidden.
            ToastService.HideAllWarningErrorMessages();
            ((AsyncCommand)ResendCodeCommand)?.RaiseCanExecuteChanged();
            ((AsyncCommand)ContinueCommand)?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Only Continue depends on the code.
        /// </summary>
        private void OnConfirmationCodeValueChanged(object sender, EventArgs e)
        {
            ((AsyncCommand)ContinueCommand)?.RaiseCanExecuteChanged();
        }

        private void ClearConfirmationCode()
        {
            ConfirmationCode.Value = string.Empty;
            // Resetting IsValid and IsDirty keeps the empty field from showing a validation error.
            ConfirmationCode.IsValid = true;
            ConfirmationCode.IsDirty = false;
        }
        
        private void NotifyCanExecuteChanged()
        {
            ((AsyncCommand)ContinueCommand)?.RaiseCanExecuteChanged();
        }

        private void OnCountdownStarted()
        {
            IsCountdownStarted = true;
        }

        private void OnCountdownFinished()
        {
            IsCountdownStarted = false;
        }

        private void ClearLoginButton()
        {
            IsLogInButtonVisible = false;
        }

        /// <summary>
        /// Reads Email and ConfirmationCode when ProcessRequest invokes it, not when the delegate
        /// is created.
        /// </summary>
        private Task<ResponseData<RegistrationTokenResponseDto>> CheckVerificationCode() =>
            _registrationRemoteService.CheckVerificationCode(Email.Value, ConfirmationCode.Value);
    }
}
