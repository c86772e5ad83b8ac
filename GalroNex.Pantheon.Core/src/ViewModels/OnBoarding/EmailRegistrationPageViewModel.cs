/*
 * Drives the email step of onboarding: the entered email is checked against a configured regex and
 * a required rule, and Continue is enabled only while the page is not busy, the email is valid and
 * the policy is accepted. Navigation parameters can prefill the email, the policy flag and an
 * OTP-preserve flag, and forward navigation asks the server which captcha provider to use.
 * Continue may first collect a captcha solution, then checks the email with the registration
 * service and branches on the returned registration status: send an email OTP and open the
 * confirmation page, go to login, or show a pending-approval toast. Email edits, policy changes
 * and busy changes all refresh the Continue command's enabled state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Captcha;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Resources;
using Strings = GalroNex.Pantheon.Core.ViewModels.StringKeys;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed class EmailRegistrationPageViewModel : BaseViewModel
    {
        private readonly ICaptchaRemoteService _captchaRemoteService;
        private readonly IRegistrationRemoteService _registrationRemoteService;
        private Validatable<string> _email;
        private bool _policyAccepted;
        /// <summary>
        /// Set only from a navigation parameter, and forwarded to the confirmation page only when
        /// true.
        /// </summary>
        private bool _preserveOtpData;
        private readonly IAsyncCommand _termsAndConditionCommand;
        private readonly IAsyncCommand _privacyPolicyCommand;
        private readonly IAsyncCommand _continueCommand;
        /// <summary>
        /// Starting at None means captcha is skipped unless OnNavigatedToAsync fetches a provider;
        /// if that request fails, Continue runs without a captcha.
        /// </summary>
        private CaptchaProvider _captchaProvider = CaptchaProvider.None;
        
        public EmailRegistrationPageViewModel(
            IBaseService baseService,
            IRegistrationRemoteService registrationRemoteService,
            ICaptchaRemoteService captchaRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService)
        {
            _registrationRemoteService = registrationRemoteService;
            _captchaRemoteService = captchaRemoteService;
            Title = Translator[Strings.EmailRegistrationTitle];
            
            Email = new Validatable<string>();
            // The regex string is read from the remote UI configuration once, at construction, so
            // the configuration must already be available here; both rules run on every Validate
            // call.
            Email.AddRule(new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex) { ValidationMessage = Translator[Strings.InvalidEmailMessage]});
            Email.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[Strings.EmailRequiredMessage] });
            
            // Typing changes the email, which can change validity, so the Continue command's state
            // is re-queried; the handler is removed in Destroy.
            Email.ValueChanged += OnEmailValueChanged;
            
            _termsAndConditionCommand = new CustomAsyncCommand(OnTermsAndConditionCommand);
            _privacyPolicyCommand = new CustomAsyncCommand(OnPrivacyPolicyCommand);
            // Only Continue has a can-execute predicate; the terms and privacy commands are always
            // executable.
            _continueCommand = new CustomAsyncCommand(OnContinueCommand, CanExecuteContinue);
        }
        
        public IAsyncCommand TermsAndConditionCommand
        {
            get => _termsAndConditionCommand;
        }
        
        public IAsyncCommand PrivacyPolicyCommand
        {
            get => _privacyPolicyCommand;
        }
        
        public IAsyncCommand ContinueCommand
        {
            get => _continueCommand;
        }

        private bool CanExecuteContinue() => CanContinue;
        
        /// <summary>
        /// Evaluated on every can-execute query, so the email rules run each time the command state
        /// is refreshed.
        /// </summary>
        public bool CanContinue => !IsBusy && Email.Validate() && PolicyAccepted;

        private bool IsCaptchaEnabled => _captchaProvider != CaptchaProvider.None;
        
        public Validatable<string> Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }
        
        public bool PolicyAccepted
        {
            get => _policyAccepted;
            set
            {
                SetProperty(ref _policyAccepted, value);
                // Raised after the value is stored so the button reflects it; this also fires when
                // InitializeAwareAsync restores the flag from navigation.
                ContinueCommand.RaiseCanExecuteChanged();
            }
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
        
            // A missing or empty email parameter leaves the field untouched.
            if (navigationParameters.TryGetValue(Parameters.Email, out string email) && !email.IsNullOrEmpty())
            {
                Email.Value = email;
            }
            
            if (navigationParameters.TryGetValue(Parameters.PreserveOtpData, out bool preserve))
            {
                _preserveOtpData = preserve;
            }
            
            if (navigationParameters.TryGetValue(Parameters.PolicyAccepted, out bool accepted))
            {
                PolicyAccepted = accepted;
            }
        }
        
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // On back navigation the provider fetched earlier is kept, so no second request is
            // made.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                var captchaResponse = await ProcessRequest(() => _captchaRemoteService.GetCaptchaProvider(cancellationToken));
                if (captchaResponse.IsSuccessful)
                {
                    _captchaProvider = captchaResponse.Data;
                }
            }
            
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // CanContinue includes !IsBusy, so every busy change must refresh the command or the
            // button would stay enabled during work.
            ContinueCommand.RaiseCanExecuteChanged();
        }

        private void OnEmailValueChanged(object sender, EventArgs e)
        {
            ContinueCommand.RaiseCanExecuteChanged();
        }

        private async Task OnContinueCommand()
        {
            // The guard is repeated here so an invalid email never reaches the captcha or server
            // step.
            if (!Email.Validate()) return;
            
            string captchaSolution = null;
            if (IsCaptchaEnabled)
            {
                captchaSolution = await ShowCaptchaPopupPage();
                
                // A null or empty solution ends the command quietly, before any loader is shown.
                if (captchaSolution.IsNullOrEmpty()) return;
            }
            
            // Gives ProcessRequest a specific translated message for the EmailMalformed status.
            var errors = new Dictionary<ResponseStatus, string>
            {
                { ResponseStatus.EmailMalformed, Translator[Strings.EmailMalformedAtricle] },
            };

            // Each handled path below hides this loader; for Accepted and NotActivated that
            // happens only after the OTP request also finishes, so the loader spans both calls.
            ShowLoader();
            var response = await ProcessRequest(() => _registrationRemoteService.CheckEmail(Email.Value, captchaSolution), errors);

            if (!response.IsSuccessful)
            {
                HideLoader();
                return;
            }
            
            // Built before the switch but used only by the OTP branch, carrying the email and the
            // status the server returned.
            var navParams = new NavigationParameters()
            {
                {Parameters.Email, Email.Value},
                {Parameters.RegistrationStatus, response.Data}
            };
            
            switch (response.Data)
            {
                case RegistrationStatus.Accepted:
                case RegistrationStatus.NotActivated:
                    var otpErrors = new Dictionary<ResponseStatus, string>
                    {
                        { ResponseStatus.SendSmsOtpAfterResetPasswordAndNotVerifiedMobile, Translator[Strings.SendSmsOtpAfterResetPasswordAndNotVerifiedMobile] },
                    };
                     
                    // Accepted and NotActivated both request an email verification; the user moves
                    // to the confirmation page only if it succeeds, otherwise they stay on this
                    // page.
                    var otpResponse = await ProcessRequest(() => _registrationRemoteService.VerifyCustomersEmail(Email.Value, false), otpErrors);
                    
                    HideLoader();
                    
                    if (otpResponse.IsSuccessful)
                    {
                        if (_preserveOtpData)
                        {
                            // Added only when true, so the confirmation page receives no
                            // PreserveOtpData key at all in the false case.
                            navParams.Add(Parameters.PreserveOtpData, _preserveOtpData);
                        }
                        
                        await NavigationService.NavigateAsync<ConfirmEmailPageViewModel>(navParams);   
                    }
                    break;
                
                case RegistrationStatus.AlreadyRegistered:
                    HideLoader();
                    // Replaces the main page with a new navigation stack at the login welcome
                    // page, prefilled with this email and set to password login.
                    await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(new NavigationParameters
                    {
                        { Parameters.Navigated, true },
                        { Parameters.EmailAddress, Email.Value },
                        { Parameters.LoginType, LoginType.PasswordLogin }
                    });
                    break;
                
                case RegistrationStatus.PendingForApproval:
                    HideLoader();
                    // The user stays on this page and sees an error toast.
                    ToastService.Error(null, Translator[Strings.RegistrationPendingApproval]);
                    break;
            }
        }
        
        private async Task OnTermsAndConditionCommand() {
            await PopupService.ShowPopup<TermsConditionsPopupPageViewModel>(new NavigationParameters());
        }
        
        private async Task OnPrivacyPolicyCommand() {
            await PopupService.ShowPopup<PrivacyPolicyPopupPageViewModel>(new NavigationParameters());
        }

        private async Task<string> ShowCaptchaPopupPage()
        {
            // Passes the provider fetched during navigation; the returned string is the solution
            // sent along with CheckEmail.
            return await PopupService.ShowPopupWithResult<Common.ViewModels.Popups.CaptchaPopupPageViewModel, string>(new NavigationParameters
            {
                { Parameters.CaptchaProvider, _captchaProvider },
            });
        }
        
        public override void Destroy()
        {
            base.Destroy();
            // Detaches the handler so the Validatable no longer holds a reference to this view
            // model after it is destroyed.
            Email.ValueChanged -= OnEmailValueChanged;
        }
    }
}
