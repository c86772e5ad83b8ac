/*
 * Backs a password-change page: it holds three validated password fields whose rules depend on
 * each other, and it enables the update command only when all three are valid. The email comes in
 * through navigation parameters during initialization. The update action first checks the old
 * password against that email, then submits the change, navigates back and shows a success toast.
 * Leaving by back or tab selection while any field holds text asks for confirmation in a popup,
 * and two flags keep that prompt out of the way of the navigation that follows a successful
 * change.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Profile;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    public sealed class ChangePasswordPageViewModel : BaseViewModel
    {
        private readonly IProfileRemoteService _profileRemoteService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        /// <summary>
        /// Filled from the navigation parameters in InitializeAwareAsync and sent with both remote
        /// requests.
        /// </summary>
        private string _email;
        /// <summary>
        /// Set only after a successful change, so that CanNavigateFromAsync lets the following
        /// navigate-back through without the leave popup.
        /// </summary>
        private bool _alertCheck;
        /// <summary>
        /// True while the leave popup is open, so that another navigation attempt in that time is
        /// refused instead of opening a second popup.
        /// </summary>
        private bool _leaveCheck;
        private Validatable<string> _oldPassword;
        private Validatable<string> _newPassword;
        private Validatable<string> _confirmPassword;

        public ChangePasswordPageViewModel(IBaseService baseService,
            IProfileRemoteService profileRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService)
        {
            _profileRemoteService = profileRemoteService;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;

            OldPassword = new Validatable<string>();
            NewPassword = new Validatable<string>();
            ConfirmPassword = new Validatable<string>();

            // The minimum length falls back to 8 when the policy gives none. The same text serves
            // as both the regex rule's error and the new-password field description, so the hint
            // and the error read alike.
            var instructionText = Translator[TranslationConstants.ChangePasswordInstruction]
                .Interpolate(new Dictionary<string, string>
                {
                    [TranslationConstants.MinimumLength] = (uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.MinimumLength ?? 8).ToString(),
                });

            OldPassword.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[TranslationConstants.ErrorTexts.RequiredErrorMessage],
            });

            // The new password must be present, match the policy regex and differ from the old
            // password; the old value is read through the factory when validation runs, not
            // captured here.
            NewPassword.AddRules
            (
                new RequiredValidationRule<string>
                {
                    ValidationMessage = Translator[TranslationConstants.ErrorTexts.RequiredErrorMessage],
                },
                new PasswordValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.Regex)
                {
                    ValidationMessage = instructionText,
                },
                new NotEqualValuesRule<string>
                {
                    CompareValueFactory = () => OldPassword.Value,
                    ValidationMessage = Translator[TranslationConstants.ErrorTexts.EqualToOldPasswordValidationMessage],
                }
            );

            // Equality is checked against the new password's value at validation time, read
            // through the factory.
            ConfirmPassword.AddRules
            (
                new RequiredValidationRule<string>
                {
                    ValidationMessage = Translator[TranslationConstants.ErrorTexts.RequiredErrorMessage],
                },
                new EqualValuesRule<string>
                {
                    CompareValueFactory = () => NewPassword.Value,
                    ValidationMessage = Translator[TranslationConstants.ErrorTexts.ConfirmPasswordValidationMessage],
                }
            );

            // Rules read other fields, so these handlers revalidate a dependent field: a change to
            // the old or confirm field re-runs the new-password rules, and a change to the new
            // password re-runs the confirm check.
            OldPassword.ValueChanged += OnOldOrConfirmPasswordValueChanged;
            NewPassword.ValueChanged += OnNewPasswordValueChanged;
            ConfirmPassword.ValueChanged += OnOldOrConfirmPasswordValueChanged;

            NewPassword.Description = instructionText;

            // The predicate reads CanExecuteUpdatePasswordCommand each time can-execute is
            // queried, which follows the field handlers raising CanExecuteChanged.
            UpdatePasswordCommand = new CustomAsyncCommand(UpdatePasswordAction, () => CanExecuteUpdatePasswordCommand);
        }

        public IAsyncCommand UpdatePasswordCommand { get; }

        /// <summary>
        /// Raises no change notification of its own; the command is refreshed by the value-changed
        /// handlers.
        /// </summary>
        public bool CanExecuteUpdatePasswordCommand => OldPassword.IsValid && NewPassword.IsValid && ConfirmPassword.IsValid;

        public int? MaxPassLength
        {
            // Falls back to 50 when the policy gives no maximum, so the getter never returns null.
            get => _uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.MaximumLength ?? 50;
        }

        public Validatable<string> OldPassword
        {
            get => _oldPassword;
            set => SetProperty(ref _oldPassword, value, TranslationConstants.Key);
        }

        public Validatable<string> NewPassword
        {
            get => _newPassword;
            set => SetProperty(ref _newPassword, value, TranslationConstants.NewPassword);
        }

        public Validatable<string> ConfirmPassword
        {
            get => _confirmPassword;
            set => SetProperty(ref _confirmPassword, value, TranslationConstants.ConfirmPassword);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            navigationParameters.TryGetValue(NavigationKeyNames.ProfileEmailAddress, out _email);
        }

        public override void Destroy()
        {
            base.Destroy();

            // Detaches the handlers attached in the constructor.
            OldPassword.ValueChanged -= OnOldOrConfirmPasswordValueChanged;
            NewPassword.ValueChanged -= OnNewPasswordValueChanged;
            ConfirmPassword.ValueChanged -= OnOldOrConfirmPasswordValueChanged;
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // Checks run in order: a completed change always allows leaving, then an open popup
            // blocks it, then navigation other than back or tab selection is left to the base
            // class.
            if (_alertCheck)
                return true;

            if (_leaveCheck)
                return false;

            if (!(navigationParameters?.NavigationMode == NavigationMode.Back
                || navigationParameters?.NavigationMode == NavigationMode.TabSelection))
                return await base.CanNavigateFromAsync(navigationParameters);

            // With all three fields empty there is nothing to lose, so no popup is shown.
            if (OldPassword.Value.IsNullOrEmpty() && NewPassword.Value.IsNullOrEmpty() && ConfirmPassword.Value.IsNullOrEmpty())
                return true;

            // Set before awaiting the popup and cleared after it, which covers the whole time the
            // popup is open.
            _leaveCheck = true;

            var navigationParams = new NavigationParameters()
            {
                [TranslationConstants.TitleText] = Translator[TranslationConstants.LeaveAlertMessage],
            };

            // The popup's boolean answer decides whether navigation goes ahead.
            var result = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(navigationParams);

            _leaveCheck = false;

            return result;
        }

        private void OnNewPasswordValueChanged(object sender, EventArgs e)
        {
            ConfirmPassword.Validate();
            // Raising CanExecuteChanged is queued to the main thread without being awaited.
            DeviceExtensions.InvokeOnMainThreadAsync(RaiseUpdatePasswordCommandCanExecuteChanged);
        }

        private void OnOldOrConfirmPasswordValueChanged(object sender, EventArgs e)
        {
            NewPassword.Validate();
            DeviceExtensions.InvokeOnMainThreadAsync(RaiseUpdatePasswordCommandCanExecuteChanged);
        }

        /// <summary>
        /// The cast relies on the command built in the constructor deriving from AsyncCommand; any
        /// other type would throw here.
        /// </summary>
        private void RaiseUpdatePasswordCommandCanExecuteChanged()
            => ((AsyncCommand)UpdatePasswordCommand).RaiseCanExecuteChanged();

        private async Task UpdatePasswordAction()
        {
            ShowLoader();

            // The old password is verified against the email before any change is attempted.
            var validateResponse = await ProcessRequest(() => _profileRemoteService.VerifySignIn(new VerifySignInRequest
            {
                Email = _email,
                Password = OldPassword.Value,
            }));

            // A bad request means the old password was rejected, so the field is marked dirty and
            // given an error text to display it as invalid.
            if (validateResponse.Status == ResponseStatus.BadRequest)
            {
                OldPassword.IsValid = validateResponse.IsSuccessful;
                OldPassword.IsDirty = true;
                OldPassword.Errors = new List<string>
                {
                    Translator[TranslationConstants.Invalid]
                };
            }

            if (!validateResponse.IsSuccessful)
            {
                // Unauthorized and bad request get no toast; any other failure shows a generic
                // error. In every failure case the loader is hidden and the change request is
                // never sent.
                if (validateResponse.Status is not ResponseStatus.Unauthorized and not ResponseStatus.BadRequest)
                    ToastService.Error(null, Translator[TranslationConstants.SomethingWentWrongErrorMessage]);

                HideLoader(false);
                return;
            }

            // A validation failure from the change call is mapped to the translated invalid
            // message.
            var updatePasswordResponse = await ProcessRequest(() => _profileRemoteService.ChangePassword(new ChangePasswordRequest
            {
                Email = _email,
                OldPassword = OldPassword.Value,
                NewPassword = NewPassword.Value,
            }),
            new Dictionary<ResponseStatus, string>
            {
                { ResponseStatus.Validation, Translator[TranslationConstants.Invalid] },
            },
            true,
            true);

            // The loader is hidden whatever the outcome, before any navigation.
            HideLoader(false);

            if (updatePasswordResponse.IsSuccessful)
            {
                // Set before navigating so that CanNavigateFromAsync allows this back navigation
                // even though the fields still hold text.
                _alertCheck = true; // NOTE: Particular handling, because a popup is NOT stopping us from navigation there.

                await NavigationService.NavigateBackAsync();

                // The toast is shown after the back navigation has been awaited.
                ToastService.Success(null, Translator[TranslationConstants.PasswordUpdated]);
            }
        }
    }
}
