/*
 * Drives a password reset screen: two validatable fields hold the new password and its
 * confirmation, checked by rules built from the remote UI configuration's password policy, and a
 * command sends the username, recovery token and both passwords to the login service. The username
 * and token are read from navigation parameters in InitializeAwareAsync, so that must run before
 * the command submits them. Password edits revalidate the confirmation and refresh the command's
 * enabled state, and busy changes refresh it too. After a successful reset the main page is
 * replaced with the login welcome page, with parameters reporting the success.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed class ResetPasswordPageViewModel : Common.ViewModels.BaseViewModel
    {
        private readonly ILoginRemoteService _loginRemoteService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        private string _username;
        private string _token;
        private Validatable<string> _password;
        private Validatable<string> _confirmPassword;
        private IAsyncCommand _resetPasswordCommand;

        public ResetPasswordPageViewModel(IBaseService baseService, ILoginRemoteService loginRemoteService, IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService, default)
        {
            _loginRemoteService = loginRemoteService;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
            Title = Translator[StringLiterals.ResetYourPassword];
            Password = new Validatable<string>();
            ConfirmPassword = new Validatable<string>();
            var needPasswordError = Translator[StringLiterals.PleaseEnterAPassword];
            // The minimum length from the policy is passed as text under the ValueName key,
            // falling back to "8" when the policy gives none; for example, a minimum of 10 passes
            // "10". This only builds the message and enforces nothing.
            var minPassLength = Translator[StringLiterals.PasswordLengthErrorMessage].Interpolate(
                new Dictionary<string, string>
                {
                    { StringLiterals.ValueName, (this._uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.MinimumLength)?.ToString() ?? 8.ToString() }
                });
            var needConfirmPasswordError = Translator[StringLiterals.PleaseConfirmYourPassword];
            var passwordNotMatch = Translator[StringLiterals.PasswordConfirmFailMessage];
            Password.AddRules(new IBaseValidationRule[]
            {
                new RequiredValidationRule<string>
                {
                    ValidationMessage = needPasswordError,
                },
                new PasswordValidationRule<string>(this._uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.Regex)
                {
                    ValidationMessage = minPassLength
                }
            });
            ConfirmPassword.AddRules(new IBaseValidationRule[]
            {
                new RequiredValidationRule<string>
                {
                    ValidationMessage = needConfirmPasswordError,
                },
                new EqualValuesRule<string>
                {
                    ValidationMessage = passwordNotMatch,
                    CompareValueFactory = () => Password.Value
                }
            });

            // Shows the length requirement as a description before any error appears.
            Password.Description = minPassLength;
            Password.ValueChanged += OnPasswordChanged;
            ConfirmPassword.ValueChanged += OnConfirmChanged;
            // The command's enabled state comes from CanResetPassword, so it is only refreshed
            // when RaiseCanExecuteChanged is called from the handlers below.
            ResetPasswordCommand = new CustomAsyncCommand(ResetPasswordCommandExecuteAsync, CanResetPassword);
        }
        public IAsyncCommand ResetPasswordCommand { get => _resetPasswordCommand; set => _resetPasswordCommand = value; }
        /// <summary>
        /// The command is enabled only when no request is running and both fields pass all their
        /// rules.
        /// </summary>
        public bool CanExecuteResetPasswordCommand => !IsBusy && Password.IsValid && ConfirmPassword.IsValid;
        /// <summary>
        /// Falls back to 50 when the policy sets no maximum, so this never returns null.
        /// </summary>
        public int? MaxPassLength => _uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.MaximumLength ?? 50;
        public Validatable<string> Password { get => _password; set => SetProperty(ref _password, value); }
        public Validatable<string> ConfirmPassword { get => _confirmPassword; set => SetProperty(ref _confirmPassword, value); }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            // If a key is missing, the field stays null and is passed as it is to ResetPassword.
            if (navigationParameters.TryGetValue(StringConstants.RecoveryMailParameterKey, out string username))
            {
                _username = username;
            }
            if (navigationParameters.TryGetValue(StringConstants.RecoveryCodeKey, out string token))
            {
                _token = token;
            }
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // IsBusy is part of the enabled check, so the command must be refreshed whenever it
            // changes.
            ResetPasswordCommand.RaiseCanExecuteChanged();
        }

        private async Task ResetPasswordCommandExecuteAsync()
        {
            // Gives translated messages for two specific response statuses to ProcessRequest.
            var errorMessages = new Dictionary<ResponseStatus, string>
            {
                [ResponseStatus.InvalidStateTransition] = Translator[StringLiterals.ServerBusinessError],
                [ResponseStatus.BusinessRuleValidationError] = Translator[StringLiterals.BusinessValidationErrorMessage]
            };
            ShowLoader();

            var result = await ProcessRequest(() => _loginRemoteService.ResetPassword(this._username, this._token, Password.Value, ConfirmPassword.Value), errorMessages);

            if (result.IsSuccessful)
            {
                AnalyticsService.LoginPasswordResetSubmitSuccessTelemetry();
                // The parameters tell the welcome page that the reset succeeded and which username
                // was reset.
                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(new NavigationParameters
                {
                    [StringLiterals.ResetPasswordSucceed] = true,
                    [StringLiterals.ResetPasswordUsername] = _username,
                    [StringLiterals.Remarks] = StringLiterals.BackWasPressed
                });
            }
            // Reached after both the success and the failure result, so the loader is hidden in
            // either case.
            HideLoader();
        }

        private void OnPasswordChanged(object sender, System.EventArgs e)
        {
            // The confirmation's equality rule depends on the password. For example, a
            // confirmation "abc" that matched "abc" must become invalid when the password changes
            // to "abcd".
            ConfirmPassword.Validate();
            ResetPasswordCommand?.RaiseCanExecuteChanged();
        }
        private void OnConfirmChanged(object sender, System.EventArgs e)
        {
            // Only the enabled state needs refreshing here, because no other field depends on the
            // confirmation.
            ResetPasswordCommand?.RaiseCanExecuteChanged();
        }

        private bool CanResetPassword() => this.CanExecuteResetPasswordCommand;
    }
}
