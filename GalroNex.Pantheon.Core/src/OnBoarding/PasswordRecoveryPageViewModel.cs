/*
 * Runs a password recovery screen where the user enters an email, which is checked against a
 * configured email pattern and a required rule. On continue, a reset instruction request is sent,
 * and if it succeeds the screen navigates to the recovery info page with the email as a parameter.
 * The continue command is enabled only when the screen is not busy and the email is valid, so
 * changes to either re-raise CanExecuteChanged on the main thread. The email can be prefilled from
 * an "email" navigation parameter. The value-change handler subscribed in the constructor is
 * removed in Destroy.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Diagnostics.Data;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.OnBoarding
{
    public class PasswordRecoveryPageViewModel : BaseViewModel
    {
        private readonly ILoginRemoteService _loginRemoteService;
        private Validatable<string> _email;
        
        public PasswordRecoveryPageViewModel(
            IBaseService baseService, 
            ILoginRemoteService loginRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService)
        {
            _loginRemoteService = loginRemoteService;
            Title = Translator["recover"];
            Email = new Validatable<string>();
            // The email pattern is read from the UI configuration once, when the view model is
            // built.
            Email.AddRule(new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex)
            {
                ValidationMessage = Translator["invalid_email"]
            });
            Email.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator["missing_email"]
            });

            Email.ValueChanged += EmailOnValueChanged;
            // CanContinueAction is passed as the can-execute predicate, so CanContinue is read
            // again each time the command is requeried.
            ContinueCommand = new CustomAsyncCommand(ContinueAsync, CanContinueAction);
        }

        public IAsyncCommand ContinueCommand { get; }
        
        public bool CanContinue => 
            !IsBusy &&
            Email.IsValid;
        
        public Validatable<string> Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // The email is set only if the "email" key is present; setting it raises ValueChanged,
            // which marks a non-empty value dirty.
            if (navigationParameters.TryGetValue("email", out string email))
            {
                Email.Value = email;
            }
        }

        public override void Destroy()
        {
            base.Destroy();
            Email.ValueChanged -= EmailOnValueChanged;
        }
        
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // IsBusy is part of CanContinue, so the command must be requeried whenever the busy
            // flag changes.
            DeviceExtensions.InvokeOnMainThreadAndForget(RaiseCanExecuteChanged);
        }

        private async Task ContinueAsync()
        {
            AnalyticsService.PasswordResetTelemetry(StatusType.Attempt, AnalyticsEvents.PasswordReset, AnalyticsMessages.StartedPasswordReset);
            
            // Validation runs all rules; on failure, the errors are joined with commas for
            // telemetry and the method returns before the loader is shown.
            if (!Email.Validate())
            {
                AnalyticsService.PasswordResetTelemetry(StatusType.Error, AnalyticsEvents.PasswordReset, string.Join(",", Email.Errors));
                return;
            }

            // A user message is supplied only for Success.
            var responseMessages = new Dictionary<ResponseStatus, string>
            {
                { ResponseStatus.Success, Translator["instruction_send_succeeded"] }
            };
            ShowLoader();
            
            var responseData = await ProcessRequest(() => _loginRemoteService.SendPasswordResetInstruction(Email.Value, false), responseMessages);

            if (responseData.IsSuccessful)
            {
                AnalyticsService.PasswordResetTelemetry(StatusType.Success, AnalyticsEvents.PasswordReset, AnalyticsMessages.StartedPasswordReset);
                var parameters = new NavigationParameters
                {
                    ["email"] = Email.Value
                };
                
                await NavigationService.NavigateAsync<PasswordRecoveryInfoPageViewModel>(parameters);
            }
            else
            {
                AnalyticsService.PasswordResetTelemetry(StatusType.Error, AnalyticsEvents.PasswordReset, responseData.Message);
            }
            
            // Runs after both the success path (after navigation) and the failure path, so the
            // loader is hidden either way.
            HideLoader(false);
        }

        private void EmailOnValueChanged(object sender, EventArgs e)
        {
            // An empty value leaves IsDirty as it is, so a field that was never filled in is not
            // marked dirty.
            if (!string.IsNullOrEmpty(Email.Value))
            {
                Email.IsDirty = true;
            }
            
            DeviceExtensions.InvokeOnMainThreadAndForget(RaiseCanExecuteChanged);
        }
        
        private bool CanContinueAction() => CanContinue;
        
        private void RaiseCanExecuteChanged()
        {
            (ContinueCommand as AsyncCommand)?.RaiseCanExecuteChanged();
        }
    }
}
