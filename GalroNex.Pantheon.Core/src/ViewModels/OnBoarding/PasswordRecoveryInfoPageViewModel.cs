/*
 * Drives the password-recovery screen, where the user enters an email and a verification code. The
 * constructor sets up the validation rules and the ValueChanged handlers, so each edit
 * re-evaluates the Continue and Resend commands on the main thread. Arriving with an email
 * parameter fills the field and starts the resend countdown. Resending clears the code, restarts
 * the countdown and asks the login service to send instructions; Continue checks the code remotely
 * and navigates to the reset page with the email and code. Only CountdownCompletedCommand clears
 * the countdown flag, and Destroy detaches the handlers.
 */
namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding;

using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Models.Validation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;

public sealed class PasswordRecoveryInfoPageViewModel
  : BaseViewModel
{
  #region Fields
  private readonly ILoginRemoteService loginRemoteService;
  private bool isCountdownStarted;
  private Validatable<string>? email;
  private Validatable<string>? verificationCode;
  private int resendCodeTimeoutInSeconds;
  #endregion

  #region Constructors
  public PasswordRecoveryInfoPageViewModel(IBaseService baseService, ILoginRemoteService loginRemoteService, IUiConfigurationRemoteService uiConfigurationRemoteService)
    : base(baseService: baseService)
  {
    this.loginRemoteService = loginRemoteService;
    Title = Translator[StringConstants.ServicesRecoverPasswordTitle];
    VerificationCode = new Validatable<string>();
    Email = new Validatable<string>();
    // The timeout comes from the remote UI configuration and is only exposed for binding; nothing
    // in this class counts it down.
    ResendCodeTimeoutInSeconds = uiConfigurationRemoteService.UiConfiguration.ResendEmailTimeout;

    // A code of "123" fails this rule and "1234" passes.
    VerificationCode.AddRule(new StringLengthValidationRule {MinLength = 4, ValidationMessage = Translator[StringConstants.VerificationCodeCharactersValidationMessage]});
    Email.AddRule(new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex) {ValidationMessage = Translator[StringConstants.EmailRegexValidationMessage]});
    // Email carries both the regex rule and the required rule, and Validate must pass both for
    // either command to enable.
    Email.AddRule(new RequiredValidationRule<string>() {ValidationMessage = Translator[StringConstants.EmailRequiredValidationMessage]});

    // Destroy unsubscribes these handlers from whatever Email and VerificationCode hold at that
    // time, so they must still be these same instances.
    VerificationCode.ValueChanged += VerificationCode_ValueChanged;
    Email.ValueChanged += Email_ValueChanged;

    BrowseAsGuestCommand = new CustomAsyncCommand(BrowseAsGuestActionAsync);
    // These predicates are re-read only when RaiseCanExecuteChanged fires, which happens on value
    // changes, IsBusy changes and IsCountdownStarted changes.
    ResendInstructionsCommand = new CustomAsyncCommand(ResendInstructionsActionAsync, () => CanResendInstructions);
    ContinueCommand = new CustomAsyncCommand(ContinueActionAsync, () => CanContinue);
    CountdownCompletedCommand = new CustomAsyncCommand(CountdownCompletedActionAsync);
  }

  #endregion

  #region Properties
  public IAsyncCommand BrowseAsGuestCommand { get; }
  public IAsyncCommand ResendInstructionsCommand { get; }
  public IAsyncCommand ContinueCommand { get; }
  public IAsyncCommand CountdownCompletedCommand { get; }
  /// <summary>
  /// Each read runs Validate on both fields; the null-forgiving operators rely on the constructor
  /// having set them.
  /// </summary>
  public bool CanContinue => !IsBusy && VerificationCode!.Validate() && Email!.Validate();
  /// <summary>
  /// Resend stays disabled for the whole countdown, even when the email is valid.
  /// </summary>
  public bool CanResendInstructions => !IsBusy && !IsCountdownStarted && Email!.Validate();
  public Validatable<string>? Email
  {
    get => email;
    set => SetProperty(ref email, value, StringConstants.RecoveryMailParameterKey);
  }

  public Validatable<string>? VerificationCode
  {
    get => verificationCode;
    set => SetProperty(ref verificationCode, value, StringConstants.RecoveryCodeKey);
  }

  public bool IsCountdownStarted
  {
    get => isCountdownStarted;
    set
    {
      SetProperty(ref isCountdownStarted, value, StringConstants.IsCountdownStartedKey);
      // Raising here is what re-enables Resend once the countdown flag drops back to false.
      ResendInstructionsCommand.RaiseCanExecuteChanged();
    }
  }

  public int ResendCodeTimeoutInSeconds
  {
    get => resendCodeTimeoutInSeconds;
    set => SetProperty(ref resendCodeTimeoutInSeconds, value, StringConstants.ResendCodeTimeOutInSecondsKey);
  }
  #endregion

  #region Methods

  public override async Task InitializeAwareAsync(INavigationParameters? navigationParameters)
  {
    await base.InitializeAwareAsync(navigationParameters);

    // Only an incoming email parameter prefills the field and starts the countdown; without it
    // both stay at their defaults and Resend is available once the email validates.
    if (navigationParameters!.TryGetValue(StringConstants.Email, out string? email))
    {
      Email!.Value = email!;
      CallCountdownAsync();
    }
  }

  public override void Destroy()
  {
    base.Destroy();

    VerificationCode!.ValueChanged -= VerificationCode_ValueChanged;
    Email!.ValueChanged -= Email_ValueChanged;
  }

  protected override void OnIsBusyChanged()
  {
    base.OnIsBusyChanged();

    // Only ContinueCommand is refreshed here, and the refresh is pushed to the main thread.
    DeviceExtensions.InvokeOnMainThreadAndForget(ContinueCommand.RaiseCanExecuteChanged);
  }

  private async Task BrowseAsGuestActionAsync()
  {
    // A tap while a request is running is ignored rather than navigating mid-request.
    if (IsBusy)
      return;

    await NavigationService!.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
  }

  private async Task ResendInstructionsActionAsync()
  {
    // Clearing the code fires ValueChanged, which disables Continue until a new code is typed.
    VerificationCode!.Value = string.Empty;
    // The countdown starts before the request, so Resend is disabled immediately even if sending
    // fails.
    CallCountdownAsync();
    // Only NotFoundHeaders gets a custom message here; every other status is left to
    // ProcessRequest.
    Dictionary<ResponseStatus, string> customResponseStatusActions =
      new Dictionary<ResponseStatus, string>
      {
        {ResponseStatus.NotFoundHeaders, Translator[StringConstants.EmailRecoveryFailedMessage]}
      };

    ResponseData responseData = await ProcessRequest(SendPasswordResetInstructionAsync, customResponseStatusActions);

    if (responseData.IsSuccessful)
    {
      responseData = null!;

      ToastService.Toast(null, Translator[StringConstants.EmailRecoverySuccessfulMessage], ToastType.Success);
    }
  }

  private async Task ContinueActionAsync()
  {
    Dictionary<ResponseStatus, string> customResponseStatusActions =
      new Dictionary<ResponseStatus, string>
      {
        {ResponseStatus.NotFound, Translator[StringConstants.VerificationCodeFailedMessage]},
        {ResponseStatus.BadRequest, Translator[StringConstants.VerificationCodeFailedMessage]},
      };

    // The loader is hidden after the request whether or not it succeeded, and on success only
    // after navigation completes.
    ShowLoader(true);

    ResponseData responseData = await ProcessRequest(ValidateResetPasswordVerificationCodeAsync, customResponseStatusActions);

    if (responseData.IsSuccessful)
    {
      NavigationParameters navigationParameters = new NavigationParameters
                                                  {
                                                    {StringConstants.RecoveryMailParameterKey, Email!.Value},
                                                    {StringConstants.RecoveryCodeKey, VerificationCode!.Value}
                                                  };

      await NavigationService!.NavigateAsync<ResetPasswordPageViewModel>(navigationParameters);
    }

    HideLoader(false);
  }

  private async Task CountdownCompletedActionAsync()
  {
    // The setter runs on the main thread, so the Resend re-enable it raises reaches the UI safely.
    await DeviceExtensions.InvokeOnMainThreadAsync(() => IsCountdownStarted = false);
  }

  private void CallCountdownAsync()
  {
    IsCountdownStarted = true;
  }

  private void VerificationCode_ValueChanged(object? sender, EventArgs e) => DeviceExtensions.InvokeOnMainThreadAndForget(() => ContinueCommand?.RaiseCanExecuteChanged());
  /// <summary>
  /// An email change can affect both commands, while a code change only affects Continue.
  /// </summary>
  private void Email_ValueChanged(object? sender, EventArgs e) => DeviceExtensions.InvokeOnMainThreadAndForget(OnPropertyValueChanged);

  private void OnPropertyValueChanged()
  {
    ResendInstructionsCommand?.RaiseCanExecuteChanged();
    ContinueCommand?.RaiseCanExecuteChanged();
  }

  private Task<ResponseData> ValidateResetPasswordVerificationCodeAsync() => loginRemoteService!.ValidateResetPasswordVerificationCode(Email!.Value, VerificationCode!.Value);
  private Task<ResponseData> SendPasswordResetInstructionAsync() => loginRemoteService!.SendPasswordResetInstruction(Email!.Value, true);
  #endregion
}
