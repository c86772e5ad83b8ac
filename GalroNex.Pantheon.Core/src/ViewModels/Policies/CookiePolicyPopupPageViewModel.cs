using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Policies;

namespace GalroNex.Pantheon.Core.ViewModels.Policies
{
    /// <summary>
    /// Popup view model that loads the cookie policy and routes taps on links in it to the mail app
    /// or the browser.
    /// </summary>
    public sealed class CookiePolicyPopupPageViewModel : BasePopupViewModel
    {
        #region Fields

        private readonly IPoliciesRemoteService policiesRemoteService;
        private ObservableRangeCollection<PolicyDetails> policyDetails;
        private readonly IPolicyService policyService;
        private readonly string emailRegex;
        private readonly CustomAsyncCommand<string> policyCommand;

        #endregion
        public CookiePolicyPopupPageViewModel(
            IBaseService baseService,
            IPoliciesRemoteService policiesRemoteService,
            IPolicyService policyService,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(baseService)
        {
            this.policiesRemoteService = policiesRemoteService;
            this.policyCommand = new CustomAsyncCommand<string>(ExecutePoliciesCommand);
            this.policyService = policyService;
            // The pattern is read once here, so a configuration change after construction does not
            // reach this popup.
            emailRegex = uiConfigurationRemoteService.UiConfiguration.EmailRegex;
        }

        /// <summary>
        /// Gets or sets the policy details.
        /// </summary>
        /// <value>The policy details.</value>
        public ObservableRangeCollection<PolicyDetails> PolicyDetails
        {
            get => this.policyDetails;
            set => SetProperty(ref this.policyDetails, value);
        }

        /// <summary>
        /// Gets the policy command.
        /// </summary>
        /// <value>The policy command.</value>
        public CustomAsyncCommand<string> PolicyCommand => policyCommand;

        /// <summary>
        /// Called when Page is navigated to
        /// </summary>
        /// <returns>A <see cref="Task"/> that completes when the policy has been loaded.</returns>
        /// <param name="navigationParameters">Navigation parameters.</param>
        /// <param name="cancellationToken">Cancellation Token.</param>
        /// <exception cref="OperationCanceledException">
        /// If <paramref name="cancellationToken"/> is cancelled while performing async
        /// operations within this method.
        /// </exception>
        public override async Task OnNavigatedToAsync(
            INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            using (BusyLoading(true))
            {
                // Loading runs inside the busy scope so the indicator clears even when the request
                // throws or is cancelled.
                ResponseData<PolicyPageContent> policiesResponse = await policiesRemoteService.GetCookiePolicy(cancellationToken);

                // Only a null response is skipped here; a non-null response with null Data would
                // throw when reading the title.
                if (policiesResponse is not null)
                {
                    Title = policiesResponse.Data.PageTitle;
                    // A new collection replaces the old one so the bound list is refreshed through
                    // the property change.
                    PolicyDetails = new ObservableRangeCollection<PolicyDetails>(policiesResponse.Data.Content);
                }
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        /// <summary>
        /// Dismiss the popup page.
        /// </summary>
        /// <returns>A task that completes when all popups are dismissed.</returns>
        protected override async Task Dismiss()
        {
            // Closing this popup closes every open popup, including any popup it was opened from.
            await this.PopupService.DismissAllPopups();
        }

        /// <summary>
        /// Execute Policies command.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        /// <returns>A task that completes when the command has completed executing.</returns>
        private async Task ExecutePoliciesCommand(string parameter)
        {
            // The e-mail check runs first, so text that matches the pattern never reaches the URI
            // branch even if it would also parse as an absolute URI.
            bool isValidEmail = parameter != null && System.Text.RegularExpressions.Regex.IsMatch(parameter, emailRegex);

            if (isValidEmail)
            {
                await policyService.OpenEmailApp(parameter);
            }
            else if (parameter is not null && Uri.TryCreate(parameter, UriKind.Absolute, out Uri uri))
            {
                await policyService.OpenBrowser(uri);
            }
        }
    }
}
