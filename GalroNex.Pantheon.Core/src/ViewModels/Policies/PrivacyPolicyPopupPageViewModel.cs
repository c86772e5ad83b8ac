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
    /// Popup view model that loads the privacy policy; whether it closes all popups or only itself
    /// depends on the navigation parameter read on arrival.
    /// </summary>
    public sealed class PrivacyPolicyPopupPageViewModel : BasePopupViewModel
    {
        #region Fields

        private readonly IPoliciesRemoteService policyRemoteService;
        private ObservableRangeCollection<PolicyDetails> policyDetails;
        private readonly IPolicyService policyService;
        private readonly string emailRegex;
        private readonly CustomAsyncCommand<string> policyCommand;
        /// <summary>
        /// Defaults to true, so with no parameter passed, closing dismisses every popup.
        /// </summary>
        private bool showCloseButton = true;
        #endregion
        public PrivacyPolicyPopupPageViewModel(
            IBaseService baseService,
            IPoliciesRemoteService policyRemoteService,
            IPolicyService policyService,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(baseService)
        {
            this.policyRemoteService = policyRemoteService;
            this.policyCommand = new CustomAsyncCommand<string>(ExecutePoliciesCommand);
            this.policyService = policyService;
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
            // The field is only overwritten when the key is present; otherwise the default set
            // above is kept.
            if (navigationParameters.TryGetValue(NavigationConstants.Policy.ShowCloseButton, out bool showClose))
            {
                this.showCloseButton = showClose;
            }

            using (BusyLoading(true))
            {
                ResponseData<PolicyPageContent> policiesResponse = await policyRemoteService.GetPrivacyPolicy(cancellationToken);

                // Both the success flag and Data are checked, so a failed or empty response leaves
                // the title and list unchanged.
                if (policiesResponse.IsSuccessful && policiesResponse.Data is not null)
                {
                    Title = policiesResponse.Data.PageTitle;
                    PolicyDetails = new ObservableRangeCollection<PolicyDetails>(policiesResponse.Data.Content);
                }
            }
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        /// <summary>
        /// Dismiss the popup page.
        /// </summary>
        /// <returns>A task that completes when the popup is dismissed.</returns>
        protected override async Task Dismiss()
        {
            // With the close button shown, closing clears the whole popup stack; without it, only
            // this popup is removed and the popup below stays open.
            if (showCloseButton)
            {
                await this.PopupService.DismissAllPopups();
            }
            else
            {
                await base.Dismiss();
            }
        }

        /// <summary>
        /// Execute Policies command.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        /// <returns>A task that completes when the command has completed executing.</returns>
        private async Task ExecutePoliciesCommand(string parameter)
        {
            // The pattern comes from the UI configuration; a null parameter short-circuits before
            // the regex runs.
            bool isValidEmail = parameter != null && System.Text.RegularExpressions.Regex.IsMatch(parameter, emailRegex);
            
            if (isValidEmail)
            {
                await policyService.OpenEmailApp(parameter);
            }
            else if (parameter is not null && Uri.TryCreate(parameter, UriKind.Absolute, out Uri uri) && uri.LocalPath.EndsWith(NavigationConstants.Policy.StaticPolicyRoute))
            {
                await policyService.OpenBrowser(uri);
            }
        }
    }
}
