/*
 * Drives the password reset page by collecting a new password and its confirmation, checking both
 * against the remote UI configuration's password policy, and submitting them with the username and
 * verification code received through navigation. The constructor builds the validation rules and
 * wires value-change handlers, so editing either field refreshes the reset command's enabled
 * state, and editing the password also rechecks the confirmation. InitializeAwareAsync stores the
 * username and code that the reset request later reads. On success the main page is replaced with
 * the login welcome flow, which is asked to show a popup, and telemetry records the sent,
 * succeeded and failed outcomes.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using System;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Core.Common.Extensions;
using System.Collections.Generic;
using GalroNex.Pantheon.Diagnostics.Data;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.OnBoarding
{
    public class ResetPasswordPageViewModel : BaseViewModel
    {
        #region Definitions
        private readonly ILoginRemoteService _loginRemoteService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private string _username;
        private string _verificationCode;
        /// <summary>
        /// Assigned through the Password and ConfirmPassword setters in the constructor, then given
        /// their rules and change handlers through these fields.
        /// </summary>
        private Validatable<string> _password;
        private Validatable<string> _confirmPassword;

        #endregion

        #region Constructor

        public ResetPasswordPageViewModel(
            IBaseService baseService,
            ILoginRemoteService loginRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(baseService)
        {
            _loginRemoteService = loginRemoteService;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;

            Title = Translator[AppResources.LoginPage_Label_PasswordReset];

            Password = new Validatable<string>();
            ConfirmPassword = new Validatable<string>();

            var pwMsgRequired = Translator[AppResources.ResetPasswordPageViewModel_NewPassord_Required];
            // The minimum length falls back to 8 when the policy gives none. For example, a null
            // MinimumLength puts "8" into the message under the AppConstants.MinLen key.
            var pwMsgInvalid = Translator[AppResources.ResetPasswordPageViewModel_NewPassord_Invalid].Interpolate(new Dictionary<string, string>()
            {
                [AppConstants.MinLen] = uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.MinimumLength?.ToString() ?? 8.ToString(),
            });
            var cPwMsgRequired = Translator[AppResources.ValidationRule_CompareValue_Required];
            var cPwMsgValid = Translator[AppResources.ValidationRule_CompareValue_Valid];

            _password.AddRules(new RequiredValidationRule<string>() { ValidationMessage = pwMsgRequired },
                new PasswordValidationRule<string>(regex: _uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.Regex) { ValidationMessage = pwMsgInvalid });
            // CompareValueFactory reads _password.Value each time the rule runs, so the
            // confirmation is compared with the current password rather than the empty value
            // present at construction.
            _confirmPassword.AddRules(new RequiredValidationRule<string>() { ValidationMessage = cPwMsgRequired },
                new EqualValuesRule<string>() { ValidationMessage = cPwMsgValid, CompareValueFactory = () => _password.Value});

            // The invalid-password message doubles as the field's description, so the policy hint
            // is shown before any input.
            _password.Description = pwMsgInvalid;

            _password.ValueChanged += _password_ValueChanged;
            _confirmPassword.ValueChanged += _confirmPassword_ValueChanged;
            // The command is created after the handlers are subscribed, which is why the handlers
            // use a null-conditional call.
            ResetPasswordCommand = new CustomAsyncCommand(ResetPasswordCommandExecute, CanExecuteResetPassword);
        }

        #endregion

        #region Properties
        public IAsyncCommand ResetPasswordCommand { get; set; }

        public bool CanExecuteResetPasswordCommand 
        { 
            // The command stays disabled while a request is in progress or while either field
            // fails its rules.
            get => !IsBusy && Password.IsValid && ConfirmPassword.IsValid; 
        }
        /// <summary>
        /// Falls back to 50 when the policy has no maximum, so the value is never null despite its
        /// nullable type.
        /// </summary>
        public int? MaxPassLength => _uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.MaximumLength ?? 50;

        public Validatable<string> Password
        {
            get => _password;
            set
            {
                #pragma warning disable CS8625
                SetProperty(ref _password, value);
            }
        }

        public Validatable<string> ConfirmPassword
        {
            get => _confirmPassword;
            set
            {
                #pragma warning disable CS8625
                SetProperty(ref _confirmPassword, value);
            }
        }
        #endregion

        #region Overrides

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // A missing parameter leaves the field null, and that null is passed as-is to the
            // reset request.
            if (navigationParameters.TryGetValue<string>(AppConstants.Username, out var username))
                this._username = username;
            if (navigationParameters.TryGetValue<string>(AppConstants.VerificationCode, out var verificationCode))
                this._verificationCode = verificationCode;
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // IsBusy is part of the command's can-execute check, so the enabled state must be
            // queried again whenever it changes.
            ResetPasswordCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region Execute Methods
        private async Task ResetPasswordCommandExecute()
        {
            AnalyticsService.PasswordResetTelemetry(StatusType.Sent, AppConstants.SoftwareModuleName, AppConstants.PasswordResetTelemetry);

            // Maps the password-reuse and bad-user-state statuses to localized messages, which are
            // handed to ProcessRequest with the request.
            var errorMessageDictionary = new Dictionary<ResponseStatus, string>()
            {
                [ResponseStatus.PasswordReuse] = Translator[AppResources.ResetPasswordPageViewModel_PasswordReuse],
                [ResponseStatus.Baduserstate] = Translator[AppResources.ResetPasswordPageViewModel_InvalidCode]
            };

            ShowLoader();
            ResponseData<ResetPasswordResponse> response = await ProcessRequest(ResetPasswordHandle, errorMessageDictionary);

            if (response.IsSuccessful)
            {
                AnalyticsService.PasswordResetTelemetry(StatusType.Succeeded, AppConstants.SoftwareModuleName, AppConstants.PasswordResetTelemetry);
                // The username becomes the popup message on the welcome page, and the popup header
                // is passed as a resource key rather than as translated text.
                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(
                    new NavigationParameters
                    {
                        { AppConstants.ShowPopUp, true },
                        { AppConstants.PopUpMessage, _username },
                        { AppConstants.PopUpHeader, AppResources.LoginWelcomePage_Header_ResetSuccess }
                    });
            }
            else
            {
                // On failure, the response message is recorded in place of the telemetry name used
                // by the other two events.
                AnalyticsService.PasswordResetTelemetry(StatusType.Failed, AppConstants.SoftwareModuleName, response.Message);
            }
            HideLoader();
        }
        #endregion

        #region Event Handlers
        private void _password_ValueChanged(object sender, EventArgs e)
        {
            // The confirmation's equality rule depends on the password, so changing the password
            // must revalidate the confirmation; otherwise a match that was valid before could stay
            // marked valid.
            _confirmPassword.Validate();
            ResetPasswordCommand?.RaiseCanExecuteChanged();
        }

        private void _confirmPassword_ValueChanged(object sender, EventArgs e)
        {
            ResetPasswordCommand?.RaiseCanExecuteChanged();
        }

        #endregion

        private bool CanExecuteResetPassword()
        {
            return this.CanExecuteResetPasswordCommand;
        }

        private Task<ResponseData<ResetPasswordResponse>> ResetPasswordHandle()
            => _loginRemoteService.ResetPassword(_username, _verificationCode, Password.Value, ConfirmPassword.Value);
    }

}
