/*
 * Edits one account preference as a boolean toggle inside a popup that returns a bool. Navigation
 * supplies a PreferenceSetting. A Value of "0" maps to IsAllUsers true, and any other value maps
 * to false. That starting state is kept in can_execute_update_command as a baseline. Update is
 * enabled only while the toggle differs from the baseline, and it sends the setting back as "0" or
 * "1" through the remote service. Dismissing with a pending change asks for leave confirmation
 * first.
 */
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Preferences;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    public sealed class TeamAccountPreferencesPopupPageViewModel : BasePopupViewModel<bool>
    {
        readonly IPreferencesRemoteService preferencesRemoteService;

        /// <summary>
        /// can_execute_update_command holds the toggle state loaded at initialization, which
        /// UpdateCommand and Dismiss compare against; only SetProperties assigns it.
        /// </summary>
        bool is_all_users, can_execute_update_command;

        PreferenceSetting preferences;

        public TeamAccountPreferencesPopupPageViewModel(IBaseService baseService, IPreferencesRemoteService preferencesRemoteService) : base(baseService)
        {
            this.preferencesRemoteService = preferencesRemoteService;

            CancelCommand = new CustomAsyncCommand(OnCancelCommandAsync);
            UpdateCommand = new CustomAsyncCommand(OnUpdateCommandAsync, CanExecuteUpdateCommand);
        }

        public IAsyncCommand CancelCommand { get; set; }
        public IAsyncCommand UpdateCommand { get; set; }

        /// <summary>
        /// For example, a loaded value of "0" gives a baseline of true, so switching IsAllUsers to
        /// false enables Update, and switching back disables it again.
        /// </summary>
        public bool CanExecuteUpdateCommand() => can_execute_update_command != IsAllUsers;

        public bool IsAllUsers
        {
            get => is_all_users;
            set
            {
                SetProperty(ref is_all_users, value);
                // Re-evaluating after every change keeps the Update button in step with whether
                // the toggle differs from the baseline.
                UpdateCommand.RaiseCanExecuteChanged();
            }
        }

        #region -- Overrides --

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            if (navigationParameters.TryGetValue(nameof(PreferenceSetting), out PreferenceSetting preference_setting))
            {
                preferences = preference_setting;
                SetProperties();
            }
        }

        protected override async Task Dismiss()
        {
            if (can_execute_update_command != IsAllUsers)
            {
                var parameters = new NavigationParameters()
                {
                    [Constants.LeaveConfirmationMessage] = Translator["USAVE_MSG1"]
                };
                // A false answer from the confirmation popup cancels the dismissal and leaves the
                // pending change on screen.
                if (!await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters))
                    return;
            }
            await base.Dismiss();
        }

        #endregion
        void SetProperties()
        {
            can_execute_update_command = preferences.Value == ((byte)0).ToString();
            // Baseline and toggle start equal, so Update begins disabled.
            IsAllUsers = can_execute_update_command;
        }

        async Task OnCancelCommandAsync() => await Dismiss();

        async Task OnUpdateCommandAsync()
        {
            preferences.Value = (IsAllUsers ? ((byte)0) : ((byte)1)).ToString();
            var result = await ProcessRequest(UpdateAccountPreferences);
            // The popup result is set to true only after the request succeeds; on failure nothing
            // is set here.
            if (result.IsSuccessful)
                TrySetResult(true);
        }

        async Task<ResponseData> UpdateAccountPreferences() => await preferencesRemoteService.UpdateAccountPreferences(new List<PreferenceSetting>() { preferences });
    }
}
