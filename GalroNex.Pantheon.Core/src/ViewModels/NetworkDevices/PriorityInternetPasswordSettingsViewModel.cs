/*
 * Drives one tab that shows, creates or edits an account's network username and password through a
 * remote service. Initialization loads the stored configuration. A null result puts the view in
 * create mode; otherwise it shows a read-only preview, and EditDetails switches to edit mode by
 * copying the loaded values into the three Validatable fields. Each field change raises
 * CanExecuteChanged on the create and update commands. The username's availability is checked
 * remotely, and the result sets the validity of its last rule. Cancelling or leaving the tab with
 * unsaved input asks for confirmation in a popup, and _isTabActive and IsPopupOpen decide whether
 * error toasts appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices;

public sealed class PriorityInternetPasswordSettingsViewModel : BaseViewModel, ITabSwitchedToAware, ITabSwitchedFromAware
{
    /// <summary>
    /// Used below as the username's minimum length (8). Its name also becomes the placeholder key,
    /// through nameof, in the interpolated message.
    /// </summary>
    private const int PASSWORD_MIN_LENGTH = 8;
    /// <summary>
    /// Minimum password length (10), enforced by the ContainMinLength rule.
    /// </summary>
    private const int PASSWORD_FULL_REGEX_MIN_LENGTH = 10;
    /// <summary>
    /// Appears only inside the capital-letter rule's message text; the regex itself decides what
    /// passes.
    /// </summary>
    private const int PASSWORD_CASE_LETTERS_CONTAIN_MIN_LENGTH = 1;

    private readonly IAccountNetworkConfigurationsRemoteService _accountNetworkConfigurationRemoteService;
    private readonly IClipboardService _clipboardService;
    /// <summary>
    /// Kept as a field so CheckUsernameAvailability can switch its IsRuleValid after the remote
    /// answer. It starts valid so that a fresh username is not rejected before any check has run.
    /// </summary>
    private readonly UsernameAvailabilityRule _usernameAvailabilityRule;

    private NetworkConfiguration _networkConfiguration;
    private Validatable<string> _username;
    private Validatable<string> _password;
    private Validatable<string> _confirmPassword;

    private bool _isCreateNetworkConfiguration;
    private bool _isEditNetworkConfiguration;
    /// <summary>
    /// Set by OnSwitchedTo and OnSwitchedFrom; a failed availability check shows its error toast
    /// only while this is true.
    /// </summary>
    private bool _isTabActive;
    /// <summary>
    /// Holds the username that was last confirmed by the availability check or loaded for editing.
    /// CanExecuteConfirmCommand requires it to equal the current value, so typing a new name
    /// disables Confirm and Update until the check runs again.
    /// </summary>
    private string _initialUserName;

    public PriorityInternetPasswordSettingsViewModel(IAccountNetworkConfigurationsRemoteService accountNetworkConfigurationRemoteService,
        IClipboardService clipboardService,
        IBaseService baseService) : base(baseService)
    {
        _accountNetworkConfigurationRemoteService = accountNetworkConfigurationRemoteService;
        _clipboardService = clipboardService;

        _usernameAvailabilityRule = new UsernameAvailabilityRule { ValidationMessage = Translator[GeneralResources.UsernameNotValidRange] };
        _usernameAvailabilityRule.IsRuleValid = true;

        Username = new Validatable<string>();
        Password = new Validatable<string>();
        ConfirmPassword = new Validatable<string>();

        // The availability rule must stay last. CheckUsernameAvailability takes every rule except
        // the last (Count - 1) to decide whether the local rules pass before it calls the service.
        Username.AddRules(new IBaseValidationRule[]
        {
            new RequiredValidationRule<string> { ValidationMessage = Translator[GeneralResources.ValidationRequired] },
            new StringLengthValidationRule { MinLength = PASSWORD_MIN_LENGTH, ValidationMessage = Translator[GeneralResources.UsernameTooShort].Interpolate(new Dictionary<string, string> { { nameof(PASSWORD_MIN_LENGTH), PASSWORD_MIN_LENGTH.ToString() } }) },
            new RegExValidationRule<string>(RegexExpressions.PasswordAllCharacters) { ValidationMessage = Translator[GeneralResources.UsernameDoesNotMeetCharacterRequirements] },
            _usernameAvailabilityRule,
        });
        Password.AddRules(new IBaseValidationRule[]
        {
            new RequiredValidationRule<string> { Id = ValidationRuleIds.Required,               ValidationMessage = Translator[GeneralResources.ValidationRequired] },
            new StringLengthValidationRule     { Id = ValidationRuleIds.ContainMinLength,       MinLength = PASSWORD_FULL_REGEX_MIN_LENGTH, ValidationMessage = Translator[GeneralResources.UserInputNullMessage].Interpolate(new Dictionary<string, string> { { nameof(PASSWORD_FULL_REGEX_MIN_LENGTH), PASSWORD_FULL_REGEX_MIN_LENGTH.ToString() } }), IsUIVisible = true },
            new RegExValidationRule<string>(RegexExpressions.PasswordAcceptContainCapitalLetter) { Id = ValidationRuleIds.ContainCapitalLetterCharacter, ValidationMessage = Translator[GeneralResources.PasswordDoesNotMeetMinCaseLettersUsage].Interpolate(new Dictionary<string, string> { { nameof(PASSWORD_CASE_LETTERS_CONTAIN_MIN_LENGTH), PASSWORD_CASE_LETTERS_CONTAIN_MIN_LENGTH.ToString() } }), IsUIVisible = true },
            new RegExValidationRule<string>(RegexExpressions.PasswordAcceptMandatorySmallCharacter) { Id = ValidationRuleIds.ContainSmallCharacter,  ValidationMessage = Translator[GeneralResources.PasswordNotContainMinSmallCharacter],                                   IsUIVisible = true },
        });
        // The comparison value comes from a factory, so the current Password.Value is read at
        // validation time. OnPasswordValueChanged revalidates this field for that reason.
        ConfirmPassword.AddRules(new IBaseValidationRule[]
        {
            new RequiredValidationRule<string> { Id = ValidationRuleIds.Required,      ValidationMessage = Translator[GeneralResources.ValidationRequired] },
            new EqualValuesRule<string>        { Id = ValidationRuleIds.CompareSource, CompareValueFactory = () => Password.Value, ValidationMessage = Translator[GeneralResources.ConfirmationPasswordMatchError], IsUIVisible = true },
        });

        // Has no CanExecute predicate; CheckUsernameAvailability itself decides whether a remote
        // call is made.
        ValidateUsernameCommand = new CustomAsyncCommand(CheckUsernameAvailability);
        CopyCommand = new CustomAsyncCommand(CopyCommandExecute, _ => CanExecuteCopyCommand);
        ConfirmCommand = new CustomAsyncCommand(ConfirmCommandExecute, _ => CanExecuteConfirmCommand);
        UpdateCommand = new CustomAsyncCommand(UpdateCommandExecute, _ => CanExecuteUpdateCommand);
        EditDetailsCommand = new Command(EditDetailsCommandExecute);
        CancelCommand = new CustomAsyncCommand(CancelCommandExecute);
        TogglePasswordCommand = new Command(TogglePasswordCommandExecute);

        Username.ValueChanged += OnUsernameValueChanged;
        Password.ValueChanged += OnPasswordValueChanged;
        ConfirmPassword.ValueChanged += OnConfirmPasswordValueChanged;
    }

    public IAsyncCommand ValidateUsernameCommand { get; }
    public IAsyncCommand CopyCommand { get; }
    public IAsyncCommand ConfirmCommand { get; }
    public IAsyncCommand UpdateCommand { get; }
    public ICommand EditDetailsCommand { get; }
    public IAsyncCommand CancelCommand { get; }
    public ICommand TogglePasswordCommand { get; }

    public NetworkConfiguration NetworkConfiguration
    {
        get => _networkConfiguration;
        set => SetProperty(ref _networkConfiguration, value);
    }

    public Validatable<string> Username
    {
        get => _username;
        set => SetProperty(ref _username, value);
    }

    public Validatable<string> Password
    {
        get => _password;
        set => SetProperty(ref _password, value);
    }

    public Validatable<string> ConfirmPassword
    {
        get => _confirmPassword;
        set => SetProperty(ref _confirmPassword, value);
    }

    public bool IsCreateNetworkConfiguration
    {
        get => _isCreateNetworkConfiguration;
        set => SetProperty(ref _isCreateNetworkConfiguration, value);
    }

    public bool IsEditNetworkConfiguration
    {
        get => _isEditNetworkConfiguration;
        set => SetProperty(ref _isEditNetworkConfiguration, value);
    }

    /// <summary>
    /// Has no change notification; TogglePasswordCommandExecute raises MaskedPassword instead.
    /// </summary>
    public bool IsPassword { get; set; }

    /// <summary>
    /// True only while the leave-confirmation popup from CanNavigateFromTabAsync is awaiting a
    /// result; it suppresses the availability error toast.
    /// </summary>
    public bool IsPopupOpen { get; set; }

    /// <summary>
    /// Enabled only once a loaded or created configuration holds a password, since
    /// CopyCommandExecute reads that stored value and not the form's.
    /// </summary>
    public bool CanExecuteCopyCommand => NetworkConfiguration?.Password is not null;

    /// <summary>
    /// Example: the loaded username is "abcdefgh" and the user types "abcdefgh1". Now
    /// _initialUserName ("abcdefgh") differs from the value, so Confirm stays disabled even if all
    /// rules pass, until a successful availability check records "abcdefgh1".
    /// </summary>
    public bool CanExecuteConfirmCommand => Username.IsValid && Password.IsValid && ConfirmPassword.IsValid && _initialUserName == Username.Value;

    /// <summary>
    /// In create mode NetworkConfiguration is null, so IsPropertyChanged compares null with each
    /// field and any non-null field value counts as a change.
    /// </summary>
    public bool CanExecuteUpdateCommand => IsPropertyChanged() && CanExecuteConfirmCommand;

    /// <summary>
    /// Computed with no notification of its own. Every place that changes
    /// IsCreateNetworkConfiguration or IsEditNetworkConfiguration raises it by name.
    /// </summary>
    public bool IsPreviewDetails => !IsCreateNetworkConfiguration && !IsEditNetworkConfiguration;

    public string MaskedPassword => GetMaskedPassword();

    /// <summary>
    /// The configuration is loaded before base initialization, so the mode flags are already set
    /// when that runs.
    /// </summary>
    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        await LoadNetworkConfigurationAsync();
        await base.InitializeAwareAsync(navigationParameters);
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
    }

    /// <summary>
    /// Prompts only in create or edit mode, and only if some field differs from the loaded
    /// configuration. In create mode it also requires that not all three fields are empty; in edit
    /// mode IsAllFormFieldsEmpty is always false. Without a prompt, leaving is allowed.
    /// </summary>
    public async Task<bool> CanNavigateFromTabAsync()
    {
        if (!IsPreviewDetails && IsPropertyChanged() && !IsAllFormFieldsEmpty())
        {
            IsPopupOpen = true;
            var navigationParameters = new NavigationParameters
            {
                {
                    LeaveConfirmationPopupPageViewModel.MessageParameterKey,
                    Translator[GeneralResources.ExitNetworkConfigurationConfirmationMessage]
                }
            };
            var shouldLeave = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(navigationParameters);
            IsPopupOpen = false;
            return shouldLeave;
        }

        return true;
    }

    public async Task OnSwitchedTo(CancellationToken cancellationToken = default)
    {
        _isTabActive = true;

        await Task.CompletedTask;
    }

    public async Task OnSwitchedFrom()
    {
        _isTabActive = false;

        await Task.CompletedTask;
    }

    private async Task CheckUsernameAvailability()
    {
        // In edit mode with the username unchanged from the stored one, the remote call is skipped
        // and the field is forced valid.
        if (IsEditNetworkConfiguration && NetworkConfiguration.Username == Username.Value)
        {
            _initialUserName = Username.Value;
            Username.IsValid = true;
            IsConfirmButtonEnabled();
        }
        else
        {
            ShowLoader();
            // Skips the last rule, which is the availability rule. The request is sent only if
            // none of the remaining rules is currently marked invalid; otherwise the loader is
            // just hidden again.
            var rules = Username.ValidationRules.Take(Username.ValidationRules.Count - 1);
            var availableRule = rules.Where(rule => !rule.IsRuleValid).IsNullOrEmpty();
            if (availableRule)
            {
                var responseData = await ProcessRequest(() => _accountNetworkConfigurationRemoteService.GetUsernameAvailability(Username.Value));
                if (responseData.IsSuccessful && responseData.Data is not null)
                {
                    // Recorded before the outcome is known. Confirm can then become enabled only
                    // when the availability rule passes, through Username.IsValid.
                    _initialUserName = Username.Value;
                    if (responseData.Data.IsUsernameAvailable)
                    {
                        _usernameAvailabilityRule.IsRuleValid = true;
                        Username.Validate();
                    }
                    else
                    {
                        _usernameAvailabilityRule.IsRuleValid = false;
                        Username.Validate();
                    }
                }
                else
                {
                    // On a failed or empty response, _initialUserName is not updated and the rule
                    // is set invalid, so Confirm stays disabled until a later check succeeds.
                    if (_isTabActive && !IsPopupOpen)
                    {
                        ToastService.Error(string.Empty, Translator[GeneralResources.OperationCouldNotBeCompleted]);
                    }

                    _usernameAvailabilityRule.IsRuleValid = false;
                    Username.Validate();
                }

                IsConfirmButtonEnabled();
            }

            HideLoader();
        }
    }

    /// <summary>
    /// A failed request leaves both mode flags at their defaults (false), so the view remains in
    /// preview mode with no configuration.
    /// </summary>
    private async Task LoadNetworkConfigurationAsync()
    {
        var responseData = await ProcessRequest(() => _accountNetworkConfigurationRemoteService.GetAccountNetworkConfiguration());
        if (responseData.IsSuccessful)
        {
            if (responseData.Data is not null)
            {
                NetworkConfiguration = responseData.Data;
                IsCreateNetworkConfiguration = false;
            }
            else
            {
                IsCreateNetworkConfiguration = true;
            }

            OnPropertyChanged(nameof(IsPreviewDetails));
        }
    }

    /// <summary>
    /// After a successful create, the returned configuration is stored and the view returns to
    /// preview. MaskedPassword and CopyCommand are refreshed because a stored password now exists.
    /// </summary>
    private async Task ConfirmCommandExecute()
    {
        var createNetworkConfigurationRequest = new CreateNetworkConfigurationRequest
        {
            Username = Username.Value,
            Password = Password.Value
        };

        var responseData = await ProcessRequest(() => _accountNetworkConfigurationRemoteService.CreateAccountNetworkConfiguration(createNetworkConfigurationRequest));
        if (responseData.IsSuccessful && responseData.Data is not null)
        {
            NetworkConfiguration = responseData.Data;
            ToastService.Success(null, Translator[GeneralResources.NetworkConfigurationCreateSuccessfully]);
            IsCreateNetworkConfiguration = false;
            OnPropertyChanged(nameof(IsPreviewDetails));
            OnPropertyChanged(nameof(MaskedPassword));
            CopyCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Uses the loaded configuration's Id and TimeStamp, so it needs NetworkConfiguration to be
    /// non-null. It is only reachable in edit mode, which EditDetailsCommandExecute enters from a
    /// loaded configuration.
    /// </summary>
    private async Task UpdateCommandExecute()
    {
        var updateNetworkConfigurationRequest = new UpdateNetworkConfigurationRequest
        {
            Id = NetworkConfiguration.Id,
            Username = Username.Value,
            Password = Password.Value,
            TimeStamp = NetworkConfiguration.TimeStamp
        };

        var responseData = await ProcessRequest(() => _accountNetworkConfigurationRemoteService.UpdateAccountNetworkConfiguration(updateNetworkConfigurationRequest));
        if (responseData.IsSuccessful && responseData.Data is not null)
        {
            NetworkConfiguration = responseData.Data;
            ToastService.Success(null, Translator[GeneralResources.NetworkConfigurationUpdateSuccessfully]);
            IsEditNetworkConfiguration = false;
            OnPropertyChanged(nameof(IsPreviewDetails));
        }
    }

    /// <summary>
    /// Flips IsPassword and raises the notification for MaskedPassword, the value the preview
    /// shows.
    /// </summary>
    private void TogglePasswordCommandExecute()
    {
        IsPassword = !IsPassword;
        OnPropertyChanged(nameof(MaskedPassword));
    }

    private async Task CopyCommandExecute()
    {
        await _clipboardService.SetTextAsync(NetworkConfiguration.Password);
        ToastService.Success(null, Translator[GeneralResources.PasswordCopyMessage]);
    }

    /// <summary>
    /// Copies the stored values into the fields and marks them dirty and valid without running the
    /// rules. Setting _initialUserName first keeps the unchanged username from blocking Confirm.
    /// Because every field equals the loaded value, IsPropertyChanged is false and Update stays
    /// disabled until something is edited.
    /// </summary>
    private void EditDetailsCommandExecute()
    {
        IsEditNetworkConfiguration = true;
        _initialUserName = NetworkConfiguration.Username;
        SetValidatable(Username, NetworkConfiguration.Username);
        SetValidatable(Password, NetworkConfiguration.Password);
        SetValidatable(ConfirmPassword, NetworkConfiguration.Password);
        OnPropertyChanged(nameof(IsPreviewDetails));
    }

    /// <summary>
    /// Reuses the leave confirmation as the cancel prompt. In create mode the fields are cleared.
    /// In edit mode the view returns to preview and the field values stay as they are, since the
    /// next EditDetails copies them in again.
    /// </summary>
    private async Task CancelCommandExecute()
    {
        var shouldCancel = await CanNavigateFromTabAsync();
        HideLoader();
        if (shouldCancel)
        {
            if (IsCreateNetworkConfiguration)
            {
                ResetValidatable(Username);
                ResetValidatable(Password);
                ResetValidatable(ConfirmPassword);
            }

            if (IsEditNetworkConfiguration)
            {
                IsEditNetworkConfiguration = !IsEditNetworkConfiguration;
                OnPropertyChanged(nameof(IsPreviewDetails));
            }
        }
    }

    /// <summary>
    /// Returns one bullet for each character, so a 12-character password gives 12 bullets. Without
    /// a stored password it returns an empty string.
    /// </summary>
    private string GetMaskedPassword()
    {
        if (NetworkConfiguration?.Password is not null)
        {
            return new string('•', NetworkConfiguration.Password.Length);
        }

        return string.Empty;
    }

    /// <summary>
    /// Marks the field dirty and valid directly, bypassing its rules, for values that came from the
    /// server.
    /// </summary>
    private void SetValidatable(Validatable<string> validatable, string value)
    {
        validatable.Value = value;
        validatable.IsDirty = true;
        validatable.IsValid = true;
    }

    /// <summary>
    /// Also clears the error list and dirty flag, so the emptied fields show no validation
    /// messages.
    /// </summary>
    private void ResetValidatable(Validatable<string> validatable)
    {
        validatable.Value = string.Empty;
        validatable.IsDirty = false;
        validatable.IsValid = true;
        validatable.Errors.Clear();
    }

    private bool IsPropertyChanged()
    {
        // Example: loaded password "Abcdefghij" and ConfirmPassword changed to "Abcdefghik". The
        // third comparison is true, so the form counts as changed even though Password itself
        // matches.
        return NetworkConfiguration?.Username != Username.Value || NetworkConfiguration?.Password != Password.Value || NetworkConfiguration?.Password != ConfirmPassword.Value;
    }

    private bool IsAllFormFieldsEmpty()
    {
        if (IsCreateNetworkConfiguration && string.IsNullOrEmpty(Username.Value) && string.IsNullOrEmpty(Password.Value) && string.IsNullOrEmpty(ConfirmPassword.Value))
        {
            return true;
        }

        return false;
    }

    private void OnUsernameValueChanged(object sender, EventArgs e)
    {
        IsConfirmButtonEnabled();
    }

    private void OnPasswordValueChanged(object sender, EventArgs e)
    {
        // ConfirmPassword's equality rule reads Password.Value, so it must be revalidated whenever
        // the password changes.
        ConfirmPassword.Validate();
        IsConfirmButtonEnabled();
    }

    private void OnConfirmPasswordValueChanged(object sender, EventArgs e)
    {
        IsConfirmButtonEnabled();
    }

    /// <summary>
    /// Despite its name it returns nothing. It only makes the bound controls query the Confirm and
    /// Update predicates again.
    /// </summary>
    private void IsConfirmButtonEnabled()
    {
        ConfirmCommand.RaiseCanExecuteChanged();
        UpdateCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Detaches the three ValueChanged handlers that the constructor attached.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();

        Username.ValueChanged -= OnUsernameValueChanged;
        Password.ValueChanged -= OnPasswordValueChanged;
        ConfirmPassword.ValueChanged -= OnConfirmPasswordValueChanged;
    }
}
