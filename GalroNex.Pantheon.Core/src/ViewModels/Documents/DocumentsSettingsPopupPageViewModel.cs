/*
 * Edits one website preference in a popup whose result is true after a successful save and false
 * on cancel. The PreferenceSetting received through navigation seeds both a baseline value and the
 * validated Website field, and each edit to the field re-queries whether Update may run. Update
 * copies the field into that setting and sends it through the remote preferences service, closing
 * with true on success or restoring the baseline on failure. Closing with an unsaved difference
 * asks for confirmation first. The soft-keyboard mode is switched to pan on arrival and back to
 * resize on leaving.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Preferences;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Validation;

namespace GalroNex.Pantheon.Core.ViewModels.Documents
{
    public sealed class DocumentsSettingsPopupPageViewModel : BasePopupViewModel<bool>
    {
        // The app's own website pattern is not in the repository: an optional http(s) scheme, a dotted host, an optional path.
        private const string WebsiteRegex = @"^(https?://)?([\w-]+\.)+[\w-]{2,}(/\S*)?$";

        private readonly IPreferencesRemoteService _preferencesRemoteService;
        private readonly IInputModeService _inputModeService;

        private string _oldWebsiteValue;
        private PreferenceSetting _account;

        public DocumentsSettingsPopupPageViewModel(
            IBaseService baseService,
            IPreferencesRemoteService preferencesRemoteService,
            IInputModeService inputModeService) : base(baseService)
        {
            _preferencesRemoteService = preferencesRemoteService;
            _inputModeService = inputModeService;

            Website.AddRules(new[] {
                new RegExValidationRule<string>(WebsiteRegex, System.Text.RegularExpressions.RegexOptions.None)
                {
                    ValidationMessage = Translator[LanguageConstants.Preferences.Validation.DOCUMENT_WEBSITE_INVALID]
                }
            });
            // CanExecuteUpdateCommand reads Website.Value only when the command is re-queried, so
            // without this handler the Update button's enabled state would not follow typing.
            Website.ValueChanged += (sender, args) => { UpdateCommand.RaiseCanExecuteChanged(); };

            CancelCommand = new Command(() => TrySetResult(false));
            UpdateCommand = new CustomAsyncCommand(UpdateWebsite, CanExecuteUpdateCommand);
            // An empty value bypasses the regex in CanExecuteUpdateCommand, so a cleared website
            // can still be saved when the loaded value was not empty.
            ClearUrlCommand = new Command(() => { Website.Value = string.Empty; });
        }

        public Validatable<string> Website { get; } = new Validatable<string>();

        public ICommand CancelCommand { get; set; }

        public IAsyncCommand UpdateCommand { get; set; }

        public ICommand ClearUrlCommand { get; set; }

        public bool CanExecuteUpdateCommand()
        {
            // For example, with "example.com" loaded, typing "example" makes the value differ but
            // fail the pattern (no dotted host) while being non-empty, so the result is false;
            // typing "example.org" gives true.
            return _oldWebsiteValue != Website.Value && (string.IsNullOrEmpty(Website.Value) || Website.IsValid);
        }

        public string DescriptionPart1
        {
            get
            {
                // The GENERAL_FORMAT_PART2 text serves as the format string, with the GENERAL and
                // GENERAL_FORMAT_PART1 texts as its two arguments.
                return string.Format(Translator[LanguageConstants.Preferences.GENERAL_FORMAT_PART2], Translator[LanguageConstants.Preferences.GENERAL], Translator[LanguageConstants.Preferences.GENERAL_FORMAT_PART1]);
            }
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // Dismiss and UpdateWebsite both read _account, so they depend on this parameter
            // having been supplied when the popup opened.
            if (navigationParameters.TryGetValue(LanguageConstants.Preferences.DOCUMENT_WEBSITE, out PreferenceSetting account))
            {
                _account = account;
                _oldWebsiteValue = _account.Value;
                Website.Value = _oldWebsiteValue;
            }
        }

        public override Task OnNavigatedToAsync(INavigationParameters navigationParameters, System.Threading.CancellationToken cancellationToken)
        {
            // Pan mode holds only while the popup is shown; OnNavigatingFromAsync switches back to
            // resize.
            _inputModeService.SetPanWindowSoftInputModeAdjust();

            return base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        public override Task OnNavigatingFromAsync(INavigationParameters navigationParameters)
        {
            _inputModeService.SetResizeWindowSoftInputModeAdjust();

            return base.OnNavigatingFromAsync(navigationParameters);
        }

        protected override async Task Dismiss()
        {
            // Compares against _account.Value, which UpdateWebsite restores after a failed save,
            // so an unsaved edit still asks for confirmation before closing.
            if (_account.Value != Website.Value)
            {
                var navigationParameters = new NavigationParameters
                {
                    { LanguageConstants.Common.LeaveConfirmationPopup.NAVIGATION_MESSAGE, Translator[LanguageConstants.PreferencesPopup.Validation.VALIDATION_MESSAGE_WEBSITE] }
                };

                // Declining returns before base.Dismiss, so the popup stays open with the edit
                // intact.
                var isLeavePopupConfirmed = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(navigationParameters);
                if (!isLeavePopupConfirmed)
                    return;
            }
            await base.Dismiss();
        }

        private async Task UpdateWebsite()
        {
            // Mutates the same PreferenceSetting instance passed in through navigation, before the
            // request completes; the loaded value is put back if the save fails.
            _account.Value = Website.Value;

            // The request carries a list holding only this one setting.
            var preferencesResponse = await ProcessRequest(() => _preferencesRemoteService.UpdateAccountPreferences(new List<PreferenceSetting> { _account }));
            if (preferencesResponse.IsSuccessful)
            {
                TrySetResult(true);
            }
            else
            {
                // Website keeps the typed text, so Update stays enabled while it differs from the
                // loaded value and the user can retry the save.
                _account.Value = _oldWebsiteValue;
            }
        }
    }
}
