/*
 * Drives the screen that confirms a change of the signed-in user's email address, in one of two
 * modes chosen by the OtpInputRequired navigation parameter. In code mode the user types a code.
 * In link mode the old and new email and the password are saved to secure storage as JSON, and the
 * code later comes back as the EmailConfirmationResult navigation parameter. At that point the
 * saved request is restored and submitted. A successful ChangeEmail call clears the saved request,
 * logs out and swaps the main page for the login page. A resend countdown toggles
 * IsCountdownStarted, and every change to busy state, countdown or code re-raises command
 * availability on the main thread.
 */
namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Security;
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
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.ObjectModel;
using IPreferences = GalroNex.Pantheon.Core.Common.Abstractions.IPreferences;
using ISecureStorage = Xamarin.Essentials.Interfaces.ISecureStorage;

public sealed class VerifyEmailPageViewModel : BaseViewModel
{
    private readonly IRegistrationRemoteService registrationRemoteService;
    private readonly IProfileRemoteService profileRemoteService;
    private readonly ILoginService loginService;
    private readonly IOpenEmailAppService openEmailAppService;
    private readonly ISecureStorage secureStorage;
    private readonly IPreferences preferences;
    private readonly ITokenProvider tokenProvider;
    private readonly IUiConfigurationRemoteService uiConfigurationRemoteService;

    private Validatable<string> confirmationCode;
    private bool isCountdownStarted;
    /// <summary>
    /// Filled from navigation parameters on entry, or overwritten from secure storage by
    /// IsSavedEmailValid when a confirmation result arrives.
    /// </summary>
    private string oldEmail;
    private string newEmail;
    private string currentPassword;
    /// <summary>
    /// Set only after a successful change, so CanNavigateFromAsync lets the following navigation to
    /// the login page through without asking.
    /// </summary>
    private bool isUpdated;
    /// <summary>
    /// True while the leave confirmation popup is open; a second navigation attempt during that
    /// time is refused instead of opening another popup.
    /// </summary>
    private bool isLeavingPage;
    private int resendCodeTimeoutInSeconds;
    private bool otpInputRequired;

    public VerifyEmailPageViewModel(
        IBaseService baseService,
        IRegistrationRemoteService registrationRemoteService,
        IProfileRemoteService profileRemoteService,
        ILoginService loginService,
        IUiConfigurationRemoteService uiConfigurationRemoteService,
        IOpenEmailAppService openEmailAppService,
        ISecureStorage secureStorage,
        IPreferences preferences,
        ITokenProvider tokenProvider)
        : base(baseService)
    {
        this.registrationRemoteService = registrationRemoteService;
        this.profileRemoteService = profileRemoteService;
        this.loginService = loginService;
        this.openEmailAppService = openEmailAppService;
        this.secureStorage = secureStorage;
        this.preferences = preferences;
        this.tokenProvider = tokenProvider;
        this.uiConfigurationRemoteService = uiConfigurationRemoteService;
        // The countdown length starts at the configured resend timeout; ResendEmailAsync may
        // replace it with the server's RetryAfter value.
        this.ResendCodeTimeoutInSeconds = uiConfigurationRemoteService.UiConfiguration.ResendEmailTimeout;

        this.ConfirmationCode = new Validatable<string>();
        // A code counts as valid at four or more characters, but CanUpdate only applies this rule
        // in code mode.
        this.ConfirmationCode.AddRule(new StringLengthValidationRule
        {
            MinLength = 4,
            ValidationMessage = this.Translator[Key.PleaseEnterTheConfirmationCode],
        });

        // Every edit of the code re-evaluates UpdateCommand availability; Destroy removes this
        // handler.
        this.ConfirmationCode.ValueChanged += this.OnResendEmailChanged;

        this.ResendCommand = new CustomAsyncCommand(this.ResendAsync, this.CanResendAsyncCommand);
        this.UpdateCommand = new CustomAsyncCommand(this.UpdateAsync, this.CanUpdateAsyncCommand);
        this.CountdownCompletedCommand = new CustomAsyncCommand(this.OnCountdownCompleted);
    }

    public IAsyncCommand ResendCommand { get; }

    public IAsyncCommand UpdateCommand { get; }

    public IAsyncCommand CountdownCompletedCommand { get; }

    /// <summary>
    /// In link mode Update stays available with an empty code, because UpdateAsync then opens the
    /// email app instead of sending a request.
    /// </summary>
    public bool CanUpdate => !this.IsBusy && (!this.OtpInputRequired || this.ConfirmationCode.Validate());

    public bool CanResend => !this.IsBusy && !this.IsCountdownStarted;

    public Validatable<string> ConfirmationCode
    {
        get => this.confirmationCode;
        set => this.SetProperty(ref this.confirmationCode, value);
    }

    public bool IsCountdownStarted
    {
        get => this.isCountdownStarted;
        // The setter refreshes both commands even when the value did not change, since CanResend
        // depends on this flag and CanUpdate is re-checked alongside it.
        set
        {
            this.SetProperty(ref this.isCountdownStarted, value);
            this.OnResendEmailChanged();
            this.InvokeResendCommandOnMainThread();
        }
    }

    public string NewEmail
    {
        get => this.newEmail;
        set => this.SetProperty(ref this.newEmail, value);
    }

    public int ResendCodeTimeoutInSeconds
    {
        get => this.resendCodeTimeoutInSeconds;
        set => this.SetProperty(ref this.resendCodeTimeoutInSeconds, value);
    }

    public bool OtpInputRequired
    {
        get => this.otpInputRequired;
        set => this.SetProperty(ref this.otpInputRequired, value);
    }

    public override async Task InitializeAwareAsync(INavigationParameters? navigationParameters)
    {
        await base.InitializeAwareAsync(navigationParameters);

        // A received new email starts the resend countdown right away, so resending is blocked for
        // the configured timeout from page entry.
        if (navigationParameters?.TryGetValue(Key.NewEmail, out string? email) == true)
        {
            this.NewEmail = email;
            this.DisableResendCommand();
        }

        navigationParameters?.TryGetValue(Key.Password, out this.currentPassword);
        navigationParameters?.TryGetValue(Key.OldEmail, out this.oldEmail);

        // The password and old email are read above first, so the request saved here contains
        // them; nothing is saved when this parameter is absent.
        if (navigationParameters?.TryGetValue(Key.OtpInputRequired, out bool otpInputRequired) == true)
        {
            this.OtpInputRequired = otpInputRequired;
            await this.SaveEmailRequestToSecureStorage();
        }
    }

    public override async Task OnNavigatedToAsync(INavigationParameters? navigationParameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

        // A confirmation result is only used if a saved request can be restored. Otherwise the
        // user is sent back to the root page with the session limit message. A restored code
        // shorter than four characters is stored in the field but not submitted.
        if (navigationParameters?.TryGetValue(Key.EmailConfirmationResult, out string? confirmationCode) == true)
        {
            bool isValidEmail = await this.IsSavedEmailValid();
            if (isValidEmail)
            {
                this.ConfirmationCode.Value = confirmationCode;
                if (this.ConfirmationCode.IsValid)
                {
                    await this.UpdateAsync();
                }
            }
            else
            {
                await this.NavigationService.NavigateBackToRootAsync();
                this.ToastService.Error(null, this.Translator[Key.SessionLimitReachedMessage]);
            }
        }
    }

    /// <summary>
    /// The checks run in order: a finished update always leaves, an open popup blocks, and back or
    /// tab navigation with an empty code leaves freely. Back or tab navigation with a code asks for
    /// confirmation; other navigation modes go to the base check.
    /// </summary>
    public override async Task<bool> CanNavigateFromAsync(INavigationParameters? navigationParameters)
    {
        if (this.isUpdated)
        {
            return true;
        }

        if (this.isLeavingPage)
        {
            return false;
        }

        if (navigationParameters?.NavigationMode == NavigationMode.Back
            || navigationParameters?.NavigationMode == NavigationMode.TabSelection)
        {
            if (this.ConfirmationCode.Value.IsNullOrEmpty())
            {
                return true;
            }

            this.isLeavingPage = true;

            var leaveConfirmationParameters = new NavigationParameters
            {
                [Key.Description] = this.Translator[Key.CancelOperationConfirmation],
            };

            bool result = await this.PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(leaveConfirmationParameters);
            this.isLeavingPage = false;
            return result;
        }

        return await base.CanNavigateFromAsync(navigationParameters);
    }

    public override void Destroy()
    {
        base.Destroy();

        this.ConfirmationCode.ValueChanged -= this.OnResendEmailChanged;
    }

    protected override void OnIsBusyChanged()
    {
        base.OnIsBusyChanged();
        this.OnResendEmailChanged();
        this.InvokeResendCommandOnMainThread();
    }

    private async Task UpdateAsync()
    {
        // Link mode with no code yet: the email app is opened with a message that has the new
        // email inserted for the placeholder, and no request is sent.
        if (!this.OtpInputRequired && this.ConfirmationCode.Value.IsNullOrEmpty())
        {
            this.openEmailAppService.OpenMail(this.Translator[Key.OpenEmailAppMessage].Interpolate(new Dictionary<string, string>
            {
                [Key.EmailPlaceholder] = this.NewEmail,
            }));
            return;
        }

        this.ShowLoader();

        // A BadRequest response is reported as a wrong code in code mode and as a wrong email in
        // link mode.
        var fieldMessageMap = new Dictionary<ResponseStatus, string>
        {
            { ResponseStatus.BadRequest, this.OtpInputRequired ? this.Translator[Key.WrongConfirmationCode] : this.Translator[Key.WrongEmail] },
        };

        // The request is built before the field is cleared below, so VerificationCode still
        // carries the entered or received code.
        var request = new ChangeEmailRequest
        {
            OldEmail = this.oldEmail,
            NewEmail = this.newEmail,
            VerificationCode = this.ConfirmationCode.Value,
            Password = this.currentPassword,
        };

        // In link mode the code is cleared, so after a failed request the next Update opens the
        // email app again rather than resending the same code.
        if (!this.OtpInputRequired)
        {
            this.ConfirmationCode.Value = string.Empty;
        }

        ResponseData data = await this.ProcessRequest(() => this.profileRemoteService.ChangeEmail(request), fieldMessageMap);
        if (data.IsSuccessful)
        {
            // The saved request is removed only on success; after a failure it stays for a later
            // confirmation result.
            this.secureStorage.Remove(Key.NewEmailProp);

            // The flag must be set before NavigatedToLoginScreen, or CanNavigateFromAsync could
            // ask the user to confirm leaving.
            this.isUpdated = true;
            this.preferences.Set(Key.UserWasUpdated, true);
            await this.NavigatedToLoginScreen();
        }

        // Runs after both success and failure, including after the navigation to the login page.
        this.HideLoader();
    }

    private async Task ResendAsync()
    {
        // Resetting the code, restoring the configured timeout and starting the countdown all
        // happen before the request, so the resend button is disabled while it runs.
        this.ConfirmationCode.Value = string.Empty;
        this.ResendCodeTimeoutInSeconds = this.uiConfigurationRemoteService.UiConfiguration.ResendEmailTimeout;
        this.DisableResendCommand();
        await this.ResendEmailAsync();
    }

    private async Task ResendEmailAsync()
    {
        this.ShowLoader();

        this.ToastService.HideSuccessMessage();
        ResponseData<OtpSettingsDto> resendEmailResponse =
            await this.ProcessRequest(() => this.registrationRemoteService.VerifyCustomersEmail(this.NewEmail, true, this.tokenProvider.Token), null, false, true);

        if (resendEmailResponse.IsSuccessful)
        {
            this.ToastService.Success(null, this.OtpInputRequired ? this.Translator[Key.NewOtpCode] : this.Translator[Key.EmailHasBeenResent]);
        }
        else if (resendEmailResponse.RetryAfter > 0)
        {
            await this.EnableResendCommandOnMainThreadAsync();
            this.ResendCodeTimeoutInSeconds = resendEmailResponse.RetryAfter;
            this.DisableResendCommand();
            this.ToastService.Error(null, this.Translator[Key.TooManyAttempts]);
        }
        else
        {
            this.ToastService.Error(null, this.Translator[Key.ServerErrorWhileTryingToResend]);
        }

        this.HideLoader();
    }

    /// <summary>
    /// Bound to the end of the countdown; makes resend available again on the main thread.
    /// </summary>
    private async Task OnCountdownCompleted()
    {
        await this.EnableResendCommandOnMainThreadAsync();
    }

    private async Task EnableResendCommandOnMainThreadAsync()
    {
        await DeviceExtensions.InvokeOnMainThreadAsync(this.EnableResendCommand);
    }

    /// <summary>
    /// The optional parameters let this serve both as the ValueChanged handler and as a direct call
    /// from property setters.
    /// </summary>
    private void OnResendEmailChanged(object? sender = null, EventArgs? args = null)
    {
        this.InvokeUpdateCommandOnMainThread();
    }

    private void InvokeUpdateCommandOnMainThread()
    {
        DeviceExtensions.InvokeOnMainThreadAndForget(this.UpdateCommand.RaiseCanExecuteChanged);
    }

    private void InvokeResendCommandOnMainThread()
    {
        DeviceExtensions.InvokeOnMainThreadAndForget(this.NotifyCommandChanges);
    }

    private void DisableResendCommand()
    {
        this.IsCountdownStarted = true;
    }

    private void EnableResendCommand()
    {
        this.IsCountdownStarted = false;
    }

    private bool CanResendAsyncCommand() => this.CanResend;

    private bool CanUpdateAsyncCommand() => this.CanUpdate;

    private void NotifyCommandChanges()
    {
        this.ResendCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Returns true only when stored JSON exists and deserializes to a non-null request. In that
    /// case it overwrites the new email, old email and password with the stored values.
    /// </summary>
    private async Task<bool> IsSavedEmailValid()
    {
        string cachedChangedEmailRequest = await this.secureStorage.GetAsync(Key.NewEmailProp);
        if (!string.IsNullOrEmpty(cachedChangedEmailRequest))
        {
            var savedEmailRequest = JsonConvert.DeserializeObject<ChangeEmailRequest>(cachedChangedEmailRequest);
            if (savedEmailRequest is not null)
            {
                this.NewEmail = savedEmailRequest.NewEmail;
                this.oldEmail = savedEmailRequest.OldEmail;
                this.currentPassword = savedEmailRequest.Password;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Only link mode stores the request, and no verification code is stored, since the code
    /// arrives later.
    /// </summary>
    private async Task SaveEmailRequestToSecureStorage()
    {
        if (!this.OtpInputRequired)
        {
            ChangeEmailRequest? emailRequest = new ChangeEmailRequest
            {
                OldEmail = this.oldEmail,
                NewEmail = this.newEmail,
                Password = this.currentPassword,
            };

            await this.secureStorage.SetAsync(Key.NewEmailProp, JsonConvert.SerializeObject(emailRequest));
        }
    }

    /// <summary>
    /// Logs out before replacing the main page. The login page receives the updated flag and the
    /// new email address.
    /// </summary>
    private async Task NavigatedToLoginScreen()
    {
        await this.loginService.LogoutAsync();
        var parameters = new NavigationParameters
        {
            [Key.UserWasUpdatedProp] = true,
            [Key.NewEmail] = this.NewEmail,
        };
        await this.NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, OnBoarding.LoginWelcomePageViewModel>(parameters);
    }
}
