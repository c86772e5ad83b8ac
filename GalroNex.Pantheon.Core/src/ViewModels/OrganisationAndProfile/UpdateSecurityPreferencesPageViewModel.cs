/*
 * View model for a page that shows a user's security preferences (primary email, phone number,
 * recovery email and verification method) and lets them change these. On a forward navigation it
 * reads per-field enable flags from the user context options and copies a SecurityPreferences
 * snapshot from the navigation parameters into bindable properties. The user's choice of
 * verification method is kept apart from the snapshot until it is saved. A single-selection picker
 * changes that pending choice, which re-evaluates the save command. Saving either calls the
 * profile service directly or, for Social and for the other fields, fetches an external URL and
 * opens a web page view model. Leaving with an unsaved choice asks for confirmation first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Profile;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Constants = GalroNex.Pantheon.Core.Common.Constants.Constants;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;

public class UpdateSecurityPreferencesPageViewModel : BaseViewModel
{
    #region Fields

    private readonly IProfileRemoteService _profileRemoteService;

    private string _primaryEmail;
    private string _phoneNumber;
    private string _recoveryEmail;
    private string _verificationMethod;
    /// <summary>
    /// Pending verification method. It starts equal to the snapshot's method on a forward
    /// navigation, and any difference from the snapshot counts as an unsaved change.
    /// </summary>
    private PreferredVerificationMethod _preferredVerificationMethod;

    /// <summary>
    /// Snapshot taken from the navigation parameters. While it is null, both can-execute checks
    /// return false and leaving never prompts.
    /// </summary>
    private SecurityPreferences _securityPreferences;

    /// <summary>
    /// Set only after a successful save. The snapshot is not updated afterwards, so without this
    /// flag the navigation back after saving would trigger the unsaved-changes prompt.
    /// </summary>
    private bool _verificationMethodUpdated;
    /// <summary>
    /// True while the leave-confirmation popup is open, so any further navigation attempt in that
    /// time is refused.
    /// </summary>
    private bool _forceNavigation;
    private bool _canUpdatePrimaryEmail;
    private bool _canUpdatePhoneNumber;
    private bool _canUpdateRecoveryEmail;
    private bool _canUpdateVerificationMethod;
    private bool _canDisplayRecoveryEmail;
    private bool _canUpdateSocialProvider;

    #endregion

    #region Commands

    private readonly IAsyncCommand<ServiceUpdateType> _updateSecurityPreferenceExternallyCommand;
    private readonly IAsyncCommand _selectVerificationMethodCommand;
    private readonly IAsyncCommand _updateVerificationMethodCommand;

    #endregion

    #region Constructors

    public UpdateSecurityPreferencesPageViewModel(
        IBaseService baseService,
        IProfileRemoteService profileRemoteService,
        IKeyboardService keyboardService = null)
        : base(baseService, keyboardService)
    {
        _profileRemoteService = profileRemoteService;

        // The external command's can-execute receives the raw parameter as object, and
        // CanExecuteSecurityPreferenceExternallyCommand type-checks it. The select command has no
        // can-execute check.
        _updateSecurityPreferenceExternallyCommand = new CustomAsyncCommand<ServiceUpdateType>(OnUpdateSecurityPreferenceExternallyCommand, CanExecuteSecurityPreferenceExternallyCommand);
        _selectVerificationMethodCommand = new CustomAsyncCommand(OnSelectVerificationMethodCommand);
        _updateVerificationMethodCommand = new CustomAsyncCommand(OnUpdateVerificationMethodCommand, () => CanExecuteUpdateVerificationMethodCommand);
    }

    #endregion

    #region Command Declarations

    /// <summary>
    /// Example: stored Email, pending SMS, not busy and updates allowed gives true. Pending Social
    /// with a linked account gives false. Pending Social without one gives true, and executing then
    /// takes the external route. An unchanged method gives false.
    /// </summary>
    public bool CanExecuteUpdateVerificationMethodCommand => !IsBusy && CanUpdateVerificationMethod && _securityPreferences != null && (_securityPreferences.PreferredVerificationMethod != _preferredVerificationMethod && (_preferredVerificationMethod != PreferredVerificationMethod.Social || !CanUpdateSocialProvider));

    public bool CanExecuteSecurityPreferenceExternallyCommand(object arg)
    {
        // A null argument or one of another type disables the command.
        if (arg is not ServiceUpdateType serviceUpdateType)
            return false;

        // Each update type is gated by its own flag, and any other ServiceUpdateType value yields
        // false.
        return !IsBusy && _securityPreferences != null
                       && ((serviceUpdateType == ServiceUpdateType.VerificationMethod && CanUpdateVerificationMethod)
                           || (serviceUpdateType == ServiceUpdateType.PrimaryEmail && CanUpdatePrimaryEmail)
                           || (serviceUpdateType == ServiceUpdateType.PhoneNumber && CanUpdatePhoneNumber)
                           || (serviceUpdateType == ServiceUpdateType.RecoveryEmail && CanUpdateRecoveryEmail));
    }

    public IAsyncCommand<ServiceUpdateType> UpdateSecurityPreferenceExternallyCommand => _updateSecurityPreferenceExternallyCommand;
    public IAsyncCommand SelectVerificationMethodCommand => _selectVerificationMethodCommand;
    public IAsyncCommand UpdateVerificationMethodCommand => _updateVerificationMethodCommand;

    #endregion

    #region Bindable Properties

    public string PrimaryEmail
    {
        get { return _primaryEmail; }
        set { SetProperty(ref _primaryEmail, value); }
    }

    public string PhoneNumber
    {
        get { return _phoneNumber; }
        set { SetProperty(ref _phoneNumber, value); }
    }

    public string RecoveryEmail
    {
        get { return _recoveryEmail; }
        set { SetProperty(ref _recoveryEmail, value); }
    }

    public string VerificationMethod
    {
        get { return _verificationMethod; }
        set { SetProperty(ref _verificationMethod, value); }
    }

    public bool CanUpdatePrimaryEmail
    {
        get { return _canUpdatePrimaryEmail; }
        set { SetProperty(ref _canUpdatePrimaryEmail, value); }
    }

    public bool CanUpdatePhoneNumber
    {
        get { return _canUpdatePhoneNumber; }
        set { SetProperty(ref _canUpdatePhoneNumber, value); }
    }

    public bool CanUpdateRecoveryEmail
    {
        get { return _canUpdateRecoveryEmail; }
        set { SetProperty(ref _canUpdateRecoveryEmail, value); }
    }

    public bool CanUpdateVerificationMethod
    {
        get { return _canUpdateVerificationMethod; }
        set { SetProperty(ref _canUpdateVerificationMethod, value); }
    }

    public bool CanDisplayRecoveryEmail
    {
        get { return _canDisplayRecoveryEmail; }
        set { SetProperty(ref _canDisplayRecoveryEmail, value); }
    }

    /// <summary>
    /// True when the method shown is Social and the snapshot has a linked social account. It is
    /// recomputed on load and on every picker selection.
    /// </summary>
    public bool CanUpdateSocialProvider
    {
        get { return _canUpdateSocialProvider; }
        set { SetProperty(ref _canUpdateSocialProvider, value); }
    }
    #endregion

    #region Base Methods

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        // Returning from the picker or the web page must not reload, or the pending choice and the
        // flags would be overwritten.
        if (navigationParameters.NavigationMode == NavigationMode.Back)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            return;
        }

        ShowLoader();

        // Each flag is false only when the option key is present and its value is true. A missing
        // key yields true.
        CanUpdatePrimaryEmail = !(UserContext.ContextOptions.TryGetValue(ApplicationOptions.IsVerificationMethodUpdatePrimaryEmailDisabled, out var isPrimaryEmailDisabled) && isPrimaryEmailDisabled);
        CanUpdatePhoneNumber = !(UserContext.ContextOptions.TryGetValue(ApplicationOptions.IsVerificationMethodUpdatePhoneNumberDisabled, out var isPhoneNumberDisabled) && isPhoneNumberDisabled);
        CanUpdateRecoveryEmail = !(UserContext.ContextOptions.TryGetValue(ApplicationOptions.IsVerificationMethodUpdateRecoveryEmailDisabled, out var isRecoveryEmailDisabled) && isRecoveryEmailDisabled);
        CanUpdateVerificationMethod = !(UserContext.ContextOptions.TryGetValue(ApplicationOptions.IsVerificationMethodUpdateVerificationMethodDisabled, out var isVerificationMethodDisabled) && isVerificationMethodDisabled);
        CanDisplayRecoveryEmail = !(UserContext.ContextOptions.TryGetValue(ApplicationOptions.IsVerificationMethodDisplayRecoveryEmailDisabled, out var isRecoveryEmailDisplayDisabled) && isRecoveryEmailDisplayDisabled);

        // TryGetValue writes straight into the field. If the key is missing or holds null, the
        // bindable properties stay unset and both commands remain disabled.
        if (navigationParameters.TryGetValue(Constants.NavigationParameters.SecurityPreferences, out _securityPreferences)
            && _securityPreferences != null)
        {
            _preferredVerificationMethod = _securityPreferences.PreferredVerificationMethod;

            PrimaryEmail = _securityPreferences.PrimaryEmail;
            PhoneNumber = _securityPreferences.PhoneNumber;
            RecoveryEmail = _securityPreferences.RecoveryEmail;
            // The display name comes from an extension on SecurityPreferences that uses the
            // translator.
            VerificationMethod = _securityPreferences.GetPreferredVerificationMethodName(Translator);

            CanUpdateSocialProvider = _securityPreferences.PreferredVerificationMethod == PreferredVerificationMethod.Social && _securityPreferences.LinkedSocialAccount != null;

            // The save command's can-execute depends on the snapshot, so it is re-evaluated once
            // the snapshot is set.
            _updateVerificationMethodCommand.RaiseCanExecuteChanged();
        }

        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

        HideLoader();
    }

    public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
    {
        // The updated flag is checked before the popup flag, so the navigation back after a save
        // always proceeds.
        if (_verificationMethodUpdated)
            return true;

        if (_forceNavigation)
            return false;

        // A prompt is shown only for Back or TabSelection when the pending method differs from the
        // snapshot. A null parameter set fails the pattern and falls through to the base.
        if (navigationParameters?.NavigationMode is NavigationMode.Back or NavigationMode.TabSelection && _securityPreferences != null && _securityPreferences.PreferredVerificationMethod != _preferredVerificationMethod)
        {
            _forceNavigation = true;

            var popupParameters = new NavigationParameters
            {
                { Constants.DialogParameters.Message, Translator[Translations.Messages.General.UnsavedChanges] }
            };

            // The popup result is returned as is: true allows leaving and false keeps the page.
            var confirmation = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupParameters);

            _forceNavigation = false;
            return confirmation;
        }

        return await base.CanNavigateFromAsync(navigationParameters);
    }

    #endregion

    #region Methods

    private async Task OnUpdateVerificationMethodCommand()
    {
        // Social is not sent as a change request and instead opens the external update page for
        // the verification method.
        if (_preferredVerificationMethod == PreferredVerificationMethod.Social)
        {
            await OnUpdateSecurityPreferenceExternallyCommand(ServiceUpdateType.VerificationMethod);
            return;
        }

        ShowLoader(false);

        var request = new ChangeVerificationMethodRequest
        {
            VerificationMethod = _preferredVerificationMethod,
        };

        // On failure the page stays open with the pending choice intact, and only the loader is
        // hidden.
        var result = await ProcessRequest(() => _profileRemoteService.ChangePreferredVerificationMethod(request));

        if (result.IsSuccessful)
        {
            // Set before navigating back so that CanNavigateFromAsync allows that navigation
            // without prompting.
            _verificationMethodUpdated = true;
            await NavigationService.NavigateBackAsync(new NavigationParameters
            {
                { Constants.NavigationParameters.VerificationMethodUpdateSuccessful, true }
            });

            // The success toast is shown after the back navigation has been awaited.
            ToastService.Success(null, Translator[Translations.Success.General.VerificationMethodUpdate]);
        }

        HideLoader(false);
    }

    private async Task OnSelectVerificationMethodCommand()
    {
        Command<PreferredVerificationMethod> selectTypeCommand = new Command<PreferredVerificationMethod>(SetVerificationMethod);

        // Fixed list of three options, served to the picker as a ResponseData with status 200.
        var preferredVerificationMethods = new List<PreferredVerificationMethod> { PreferredVerificationMethod.Email, PreferredVerificationMethod.SMS, PreferredVerificationMethod.Social };

        var pickerParameters = new PickerParameters
        {
            ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(preferredVerificationMethods, 200)),
            TitleSelector = x =>
            {
                // The Social entry gets the linked provider's name in parentheses when a linked
                // account exists.
                if (x is PreferredVerificationMethod preferredVerificationMethod && preferredVerificationMethod == PreferredVerificationMethod.Social && _securityPreferences?.LinkedSocialAccount != null)
                    return $"{Translator[((PreferredVerificationMethod)x).GetDescription()]} ({_securityPreferences.LinkedSocialAccount.ProviderName})";

                return Translator[((PreferredVerificationMethod)x).GetDescription()];
            },
            SelectedItems = new List<PreferredVerificationMethod> { _preferredVerificationMethod },
            CheckIsSelectedFunc = x =>
            {
                if (x is not PreferredVerificationMethod preferredVerificationMethod)
                    return false;

                return _preferredVerificationMethod == preferredVerificationMethod;
            },
            DataSelectionConfirmed = selectTypeCommand,
        };

        var navigationParameters = new NavigationParameters
        {
            { Constants.NavigationParameters.PickerParameter, pickerParameters },
            { Constants.DialogParameters.Title, Translator[Translations.Titles.Selection.SinglePicker] }
        };

        await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
    }

    private void SetVerificationMethod(PreferredVerificationMethod selectedMethod)
    {
        _preferredVerificationMethod = selectedMethod;
        // The label is built the same way as the picker's TitleSelector, so the page and the
        // picker show matching text.
        VerificationMethod = _preferredVerificationMethod == PreferredVerificationMethod.Social && _securityPreferences?.LinkedSocialAccount != null ? $"{Translator[_preferredVerificationMethod.GetDescription()]} ({_securityPreferences.LinkedSocialAccount.ProviderName})" : Translator[_preferredVerificationMethod.GetDescription()];
        CanUpdateSocialProvider = _preferredVerificationMethod == PreferredVerificationMethod.Social && _securityPreferences?.LinkedSocialAccount != null;
        // The pending method changed, so the save command's enablement is re-evaluated.
        _updateVerificationMethodCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Serves both the bound command and the Social save path. It asks the service for a URL for
    /// the given update type and navigates only when the call succeeds.
    /// </summary>
    private async Task OnUpdateSecurityPreferenceExternallyCommand(ServiceUpdateType serviceUpdateType)
    {
        ShowLoader(false);

        var result = await ProcessRequest(() => _profileRemoteService.GetSecurityPreferenceExternalUrl(serviceUpdateType));

        if (result.IsSuccessful)
            await NavigateToUpdateSecurityPreferenceExternally(result.Data);

        HideLoader(false);
    }

    private async Task NavigateToUpdateSecurityPreferenceExternally(string externalUrl)
    {
        var parameters = new NavigationParameters
        {
            { Constants.NavigationParameters.ExternalUrl, externalUrl }
        };

        // The web page view model receives the URL under the ExternalUrl parameter.
        await NavigationService.NavigateAsync<WebUpdateSecurityPreferencesPageViewModel>(parameters);
    }

    #endregion
}
