/*
 * View model for the step after a password reset email is sent: it holds an email and a
 * confirmation code as validated fields, lets the user resend the instructions behind a countdown
 * lockout, and checks the code with the login service. InitializeAwareAsync fills the email from
 * navigation parameters and starts the lockout, and CountdownCompletedCommand ends it. Resend and
 * Continue availability comes from IsBusy, IsCountdownStarted and the field rules, and is
 * re-raised on the main thread whenever a field or the busy state changes. A valid code leads to
 * the reset page, with the email and code passed along.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Main;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Diagnostics.Data;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.OnBoarding
{
    public class PasswordRecoveryInfoPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Used for both resending the instructions and validating the code.
        /// </summary>
        private readonly ILoginRemoteService _loginRemoteService;

        /// <summary>
        /// True while the resend lockout runs; it keeps Resend disabled.
        /// </summary>
        private bool _isCountdownStarted;
        private Validatable<string> _email;
        private Validatable<string> _confirmationCode;
        /// <summary>
        /// Countdown length, read once from the UI configuration when the view model is built and
        /// exposed for binding.
        /// </summary>
        private int _resendCodeTimeoutInSeconds;

        public PasswordRecoveryInfoPageViewModel(IBaseService baseService, ILoginRemoteService loginRemoteService, IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(baseService)
        {
            _loginRemoteService = loginRemoteService;

            Title = Translator.PasswordRecoveryInfoPageTitle;

            ConfirmationCode = new Validatable<string>();
            Email = new Validatable<string>();
            ResendCodeTimeoutInSeconds = uiConfigurationRemoteService.UiConfiguration.ResendEmailTimeout;

            // The code needs a minimum length of 4 characters before Continue can be enabled.
            ConfirmationCode.AddRule(new StringLengthValidationRule
            {
                MinLength = 4,
                ValidationMessage = Translator.PasswordRecoveryInfoPageConfirmationCodeInvalidMessage
            });
            // The email must match the configured pattern and also be present.
            Email.AddRule(new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex)
            {
                ValidationMessage = Translator.PasswordRecoveryInfoPageEmailInvalidMessage
            });
            Email.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator.PasswordRecoveryInfoPageEmailRequiredMessage
            });

            // Both handlers are removed again in Destroy.
            ConfirmationCode.ValueChanged += ConfirmationCodeOnValueChanged;
            Email.ValueChanged += EmailOnValueChanged;

            BrowseAsGuestCommand = new CustomAsyncCommand(ExecuteBrowseAsGuestCommandAsync);
            // Only Resend and Continue have can-execute predicates; the other two commands are
            // always enabled.
            ResendInstructionsCommand = new CustomAsyncCommand(ExecuteResendInstructionsCommandAsync, CanExecuteResendCommand);
            ContinueCommand = new CustomAsyncCommand(ExecuteContinueCommandAsync, CanExecuteContinueCommand);
            CountdownCompletedCommand = new CustomAsyncCommand(ExecuteCountdownCompletedCommandAsync);
        }

        public IAsyncCommand BrowseAsGuestCommand { get; }

        public IAsyncCommand ResendInstructionsCommand { get; }

        public IAsyncCommand ContinueCommand { get; }

        public IAsyncCommand CountdownCompletedCommand { get; }

        /// <summary>
        /// Short-circuits in order: while busy no rule runs, and an invalid code skips the email
        /// check.
        /// </summary>
        public bool CanContinue => !IsBusy && ConfirmationCode.Validate() && Email.Validate();

        /// <summary>
        /// Unlike Continue, this also depends on the countdown, so it stays false until the
        /// countdown completes even with a valid email.
        /// </summary>
        public bool CanResendInstructions => !IsBusy && !IsCountdownStarted && Email.Validate();

        public Validatable<string> Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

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
                // Resend availability reads this flag, so its CanExecuteChanged must be raised
                // after each change.
                SetProperty(ref _isCountdownStarted, value);
                ((AsyncCommand)ResendInstructionsCommand).RaiseCanExecuteChanged();
            }
        }

        public int ResendCodeTimeoutInSeconds
        {
            get => _resendCodeTimeoutInSeconds;
            set => SetProperty(ref _resendCodeTimeoutInSeconds, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // Arriving with an email starts the lockout at once, so Resend stays disabled until
            // the countdown completes; without that key the email stays empty and both commands
            // stay disabled.
            if (navigationParameters.TryGetValue(ParameterKeys.ENTERED_EMAIL, out string email))
            {
                Email.Value = email;
                StartCountdown();
            }
        }

        public override void Destroy()
        {
            base.Destroy();

            ConfirmationCode.ValueChanged -= ConfirmationCodeOnValueChanged;
            Email.ValueChanged -= EmailOnValueChanged;
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            // Only Continue is refreshed on busy changes; Resend is refreshed only by the email
            // and countdown changes.
            DeviceExtensions.InvokeOnMainThreadAndForget(RaisePropertyChanged);
        }

        private async Task ExecuteBrowseAsGuestCommandAsync()
        {
            // Ignored while a request is running.
            if (IsBusy)
            {
                return;
            }

            await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
        }

        private async Task ExecuteResendInstructionsCommandAsync()
        {
            // Both steps run before the request, so the lockout starts whatever the outcome;
            // clearing the code also fires its ValueChanged, which re-evaluates Continue.
            ConfirmationCode.Value = string.Empty;
            StartCountdown();

            var errorData = new Dictionary<ResponseStatus, string>
            {
                { ResponseStatus.EmailSendingFailed, Translator.PasswordRecoveryInfoPageEmailSendingFailedMessage }
            };
            // Only EmailSendingFailed is given its own message here.
            var responseData = await ProcessRequest(() => _loginRemoteService.SendPasswordResetInstruction(Email.Value, true), errorData);

            if (responseData.IsSuccessful)
            {
                ToastService.Toast(null, Translator.PasswordRecoveryInfoPageConfirmationCodeInstructionsSentToast, ToastType.Success);
            }
        }

        private async Task ExecuteCountdownCompletedCommandAsync()
        {
            await StopCountdownAsync();
        }

        private async Task StopCountdownAsync()
        {
            // Runs on the main thread because the setter raises CanExecuteChanged for the bound
            // Resend command.
            await DeviceExtensions.InvokeOnMainThreadAsync(() => IsCountdownStarted = false);
        }

        private async Task ExecuteContinueCommandAsync()
        {
            // The attempt is logged first, then success or failure once the response arrives.
            AnalyticsService.PasswordResetTelemetry(StatusType.Action, EntryName.SecurityCodeTimeout, EntryName.Continue);
            
            var errorData = new Dictionary<ResponseStatus, string> { { ResponseStatus.Other, Translator.UnexpectedErrorMessage } };
            // The loader stays up through the request and any navigation and is hidden after
            // either outcome.
            ShowLoader(true);
            var responseData = await ProcessRequest(() => _loginRemoteService.ValidateResetPasswordOtp(Email.Value, ConfirmationCode.Value), errorData);

            if (responseData.IsSuccessful)
            {
                AnalyticsService.PasswordResetTelemetry(StatusType.Success, EntryName.SecurityCodeTimeout, EntryName.Continue);

                var navigationParameters = new NavigationParameters
                {
                    { ParameterKeys.ENTERED_EMAIL, Email.Value },
                    { ParameterKeys.OTP_CODE, ConfirmationCode.Value }
                };
                // The email and code are forwarded together under their parameter keys.
                await NavigationService.NavigateAsync<ResetPasswordPageViewModel>(navigationParameters);
            }
            else
            {
                // The failure entry carries the response message.
                AnalyticsService.PasswordResetTelemetry(StatusType.Failed, EntryName.SecurityCodeTimeout, responseData.Message);
            }
            HideLoader(false);
        }

        private bool CanExecuteResendCommand() => CanResendInstructions;

        private bool CanExecuteContinueCommand() => CanContinue;

        private void StartCountdown()
        {
            IsCountdownStarted = true;
        }

        /// <summary>
        /// An email change affects both commands, because both predicates run the email rules.
        /// </summary>
        private void EmailOnValueChanged(object sender, EventArgs e)
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(UpdateRecoverCommand);
        }

        private void ConfirmationCodeOnValueChanged(object sender, EventArgs e)
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(UpdateContinueCommand);
        }

        /// <summary>
        /// Despite the name, only Continue's availability is raised here.
        /// </summary>
        private void RaisePropertyChanged()
        {
            ContinueCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Runs on the main thread via EmailOnValueChanged.
        /// </summary>
        private void UpdateRecoverCommand()
        {
            (ResendInstructionsCommand as AsyncCommand)?.RaiseCanExecuteChanged();
            (ContinueCommand as AsyncCommand)?.RaiseCanExecuteChanged();
        }

        private void UpdateContinueCommand()
        {
            (ContinueCommand as AsyncCommand)?.RaiseCanExecuteChanged();
        }
    }
}
