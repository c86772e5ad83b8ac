using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Models.Models.Profile;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    /// <summary>
    /// Provides implementation of a viewmodel for the Security Preferences page.
    /// </summary>
    /// <seealso cref="BaseViewModel" />
    public class SecurityPreferencesPageViewModel : BaseViewModel
    {
        private readonly IProfileRemoteService profileRemoteService;

        private string primaryEmail;
        private string phoneNumber;
        private string recoveryEmail;
        private string verificationMethod;
        private string firstLoggedInDate;
        private string lastLoggedInDate;
        private SecurityPreferences securityPreferences;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityPreferencesPageViewModel" /> class.
        /// </summary>
        /// <param name="baseService">The base service.</param>
        /// <param name="profileRemoteService">The profile remote service.</param>
        /// <param name="keyboardService">The keyboard service.</param>
        public SecurityPreferencesPageViewModel(
            IBaseService baseService,
            IProfileRemoteService profileRemoteService,
            IKeyboardService keyboardService = null)
            : base(baseService, keyboardService)
        {
            this.profileRemoteService = profileRemoteService;

            // The execute delegate is OpenEditSecurityPreferencesAsync, and the can-execute check
            // is CanExecuteEditSecurityPreferencesCommand. That check is false while busy and
            // until security preferences have been loaded.
            this.EditSecurityPreferencesCommand = new CustomAsyncCommand(
                this.OpenEditSecurityPreferencesAsync,
                () => this.CanExecuteEditSecurityPreferencesCommand,
                null,
                false,
                false);
        }

        /// <summary>
        /// Gets the command to edit security preferences.
        /// </summary>
        /// <value>
        /// The edit security preferences command.
        /// </value>
        public IAsyncCommand EditSecurityPreferencesCommand { get; }

        /// <summary>
        /// Gets a value indicating whether the edit security preferences command can execute.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the command can execute; otherwise, <c>false</c>.
        /// </value>
        public bool CanExecuteEditSecurityPreferencesCommand => !this.IsBusy && this.securityPreferences is not null;

        /// <summary>
        /// Gets or sets the primary email.
        /// </summary>
        /// <value>
        /// The primary email.
        /// </value>
        public string PrimaryEmail
        {
            get => this.primaryEmail;
            set => this.SetProperty(ref this.primaryEmail, value);
        }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        /// <value>
        /// The phone number.
        /// </value>
        public string PhoneNumber
        {
            get => this.phoneNumber;
            set => this.SetProperty(ref this.phoneNumber, value);
        }

        /// <summary>
        /// Gets or sets the recovery email.
        /// </summary>
        /// <value>
        /// The recovery email.
        /// </value>
        public string RecoveryEmail
        {
            get => this.recoveryEmail;
            set => this.SetProperty(ref this.recoveryEmail, value);
        }

        /// <summary>
        /// Gets or sets the verification method.
        /// </summary>
        /// <value>
        /// The verification method.
        /// </value>
        public string VerificationMethod
        {
            get => this.verificationMethod;
            set => this.SetProperty(ref this.verificationMethod, value);
        }

        /// <summary>
        /// Gets or sets the first logged in date.
        /// </summary>
        /// <value>
        /// The first logged in date.
        /// </value>
        public string FirstLoggedInDate
        {
            get => this.firstLoggedInDate;
            set => this.SetProperty(ref this.firstLoggedInDate, value);
        }

        /// <summary>
        /// Gets or sets the last logged in date.
        /// </summary>
        /// <value>
        /// The last logged in date.
        /// </value>
        public string LastLoggedInDate
        {
            get => this.lastLoggedInDate;
            set => this.SetProperty(ref this.lastLoggedInDate, value);
        }

        /// <summary>
        /// Callback for OnNavigatedTo event.
        /// </summary>
        /// <param name="navigationParameters">The navigation parameters.</param>
        /// <param name="cancellationToken">The navigation service cancellation token.</param>
        /// <returns>A task with the action to execute.</returns>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Reloads on any forward navigation, and on a back navigation only when the returning
            // page sets "IsFromAccountChanges" to true. A plain back press keeps the values
            // already shown, so the edit page has to pass that flag whenever its changes should
            // appear here.
            if (navigationParameters.NavigationMode != NavigationMode.Back
                || (navigationParameters.TryGetValue<bool>("IsFromAccountChanges", out var isFromAccountChanges) && isFromAccountChanges))
            {
                // The loader is hidden only after the fetch completes. If the fetch throws instead
                // of returning an unsuccessful response, HideLoader is skipped.
                this.ShowLoader();

                // Refetch the security preferences
                await this.FetchSecurityPreferencesDataAsync(cancellationToken);

                this.HideLoader();
            }

            // The base handler runs after the reload finishes, so anything it does sees the
            // freshly loaded values.
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        private async Task FetchSecurityPreferencesDataAsync(CancellationToken cancellationToken)
        {
            var response = await this.ProcessRequest(
                () => this.profileRemoteService.GetSecurityPreferences(cancellationToken),
                null,
                true,
                false);

            // A failed request leaves every field untouched. Any error display is left to
            // ProcessRequest.
            if (!response.IsSuccessful)
            {
                return;
            }

            // The cached model is set before the display properties, and only on success. This
            // keeps the edit command disabled until a load succeeds. On a later failed reload, the
            // previous model and the values already on screen stay as they were.
            this.securityPreferences = response.Data;

            this.PrimaryEmail = response.Data.PrimaryEmail;
            this.PhoneNumber = response.Data.PhoneNumber;
            this.RecoveryEmail = response.Data.RecoveryEmail;
            this.VerificationMethod = response.Data.GetPreferredVerificationMethodName(this.Translator);
            // The sign-in dates are nullable, so the displayed string is null when the service
            // returns no date. Formatting uses the translator's current culture, so the text
            // follows the app language rather than the device locale.
            this.FirstLoggedInDate = response.Data.FirstLoggedInDate?.ToLongDateFormat(this.Translator.CurrentCultureInfo, true);
            this.LastLoggedInDate = response.Data.LastLoggedInDate?.ToLongDateFormat(this.Translator.CurrentCultureInfo, true);

            // RaiseCanExecuteChanged for the Command
            this.EditSecurityPreferencesCommand.RaiseCanExecuteChanged();
        }

        private async Task OpenEditSecurityPreferencesAsync()
        {
            // The edit page receives the same cached instance, not a copy of its fields.
            var parameters = new NavigationParameters
            {
                { ParameterKeys.SecurityPreferences, this.securityPreferences },
            };

            await NavigationService.NavigateAsync<UpdateSecurityPreferencesPageViewModel>(parameters);
        }
    }
}
