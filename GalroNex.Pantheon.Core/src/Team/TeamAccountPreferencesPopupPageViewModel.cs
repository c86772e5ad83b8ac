/*
 * A popup view model that lets the user switch an account preference between an all-users mode and
 * a team mode, then sends the change to the preferences service. InitializeAwareAsync reads the
 * preference from the navigation parameters and records its starting state. The update command is
 * enabled only while the toggle differs from that state. Updating writes the chosen mode into the
 * preference, sends it as a one-item list, and sets the popup result to true on success. Dismiss
 * asks for confirmation when there is an unsaved change, while Cancel closes without asking.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Models.Models.Preferences;
using GalroNex.Pantheon.Models.Validation.Abstractions;

using Xamarin.CommunityToolkit.ObjectModel;

using static GalroNex.Pantheon.Core.Common.Constants.Keys;
using static GalroNex.Pantheon.Core.Common.Constants.Labels.AccountPreferencesLabels;
using static GalroNex.Pantheon.Core.Common.Constants.Values;

namespace GalroNex.Pantheon.Core.Team
{
    public class TeamAccountPreferencesPopupPageViewModel : BasePopupViewModel<bool>
    {
        /// <summary>
        /// These are the stored preference values: "0" means all users and "1" means team. When
        /// loading, any value other than "0" is treated as team mode.
        /// </summary>
        private const string USER_MODE_ALL = "0";
        private const string USER_MODE_TEAM = "1";

        private readonly IPreferencesRemoteService _preferencesRemoteService;

        private bool _isAllUsers;
        /// <summary>
        /// This is the toggle state as loaded. It is compared with IsAllUsers to detect an unsaved
        /// change.
        /// </summary>
        private bool _isAllUsersDefault;

        private PreferenceSetting _preference;

        public TeamAccountPreferencesPopupPageViewModel(
            IBaseService baseService,
            IPreferencesRemoteService preferencesRemoteService)
            : base(baseService)
        {
            _preferencesRemoteService = preferencesRemoteService;

            CancelCommand = new CustomAsyncCommand(Cancel);
            UpdateCommand = new CustomAsyncCommand(HandleUpdateCommand, CanExecuteUpdateCommand);
        }

        public IAsyncCommand CancelCommand { get; set; }
        public IAsyncCommand UpdateCommand { get; set; }

        /// <summary>
        /// For example, a loaded value of "0" makes the default true. Unchecking then sets
        /// IsAllUsers to false, so this returns true and Update becomes enabled.
        /// </summary>
        public bool CanExecuteUpdateCommand() => _isAllUsersDefault != IsAllUsers;

        public bool IsAllUsers
        {
            get => _isAllUsers;
            set
            {
                SetProperty(ref _isAllUsers, value);
                // The command's enabled state depends on this property, so it is re-evaluated on
                // every change.
                UpdateCommand.RaiseCanExecuteChanged();
            }
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(ACCOUNT_PREFERENCE, out PreferenceSetting preference))
            {
                _preference = preference;

                // Defaults are set only when a preference was passed in.
                SetDefaulsValues();
            }
        }

        protected override async Task Dismiss()
        {
            // Confirmation is asked only when the toggle differs from the loaded state. A false
            // answer returns early and keeps the popup open.
            if (_isAllUsersDefault != IsAllUsers)
            {
                var parameters = new NavigationParameters
                {
                    { POPUP_PARAMETER_MESSAGE, Translator[TRAVEL_CONFIRMATION_POPUP_CANCEL_TITLE] }
                };

                var answer = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters);

                if (!answer)
                    return;
            }

            await base.Dismiss();
        }

        private void SetDefaulsValues()
        {
            _isAllUsersDefault = _preference.Value == USER_MODE_ALL;
            // This is assigned through the property so the update command re-checks whether it can
            // run.
            IsAllUsers = _isAllUsersDefault;
        }

        private async Task Cancel()
        {
            // This calls the base Dismiss directly, which skips the unsaved-change confirmation.
            await base.Dismiss();
        }

        private async Task HandleUpdateCommand()
        {
            // The new value is written before the request is sent, so it stays on _preference even
            // if the request fails.
            _preference.Value = IsAllUsers ? USER_MODE_ALL : USER_MODE_TEAM;

            var result = await ProcessRequest(
                                        () => UpdateAccountPreferences(),
                                        default,
                                        true,
                                        false);

            // Only a successful response sets the result to true. On failure, no result is set
            // here.
            if (result.IsSuccessful)
                TrySetResult(true);
        }

        private Task<ResponseData> UpdateAccountPreferences()
        {
            // The service takes a list, so the single setting is wrapped in one.
            var preferences = new List<PreferenceSetting>()
            {
                _preference
            };

            return _preferencesRemoteService.UpdateAccountPreferences(preferences);
        }
    }
}
