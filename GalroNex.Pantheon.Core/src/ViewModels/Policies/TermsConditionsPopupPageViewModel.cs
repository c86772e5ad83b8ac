    /*
     * Shows the general terms and conditions in a popup and routes taps on links inside them. On
     * navigation, the terms are fetched from the policies remote service, which sets the title and
     * content sections. The same response supplies the privacy and cookie policy titles that the
     * command later compares with. PolicyCommand takes the tapped text and opens the email app
     * when it matches the configured pattern. It opens the cookie or privacy popup when the text
     * equals one of those stored titles. Dismissing closes every open popup, not only this one.
     */
    using System;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
    using GalroNex.Pantheon.Core.Common.Abstractions;
    using GalroNex.Pantheon.Core.Common.Utils;
    using GalroNex.Pantheon.Core.Common.ViewModels;
    using GalroNex.Pantheon.Core.Navigation;
    using GalroNex.Pantheon.Models.Models.Policies;
    using Xamarin.CommunityToolkit.ObjectModel;

    namespace GalroNex.Pantheon.Core.ViewModels.Policies
    {
        public sealed class TermsConditionsPopupPageViewModel : BasePopupViewModel
        {
            private readonly IPoliciesRemoteService _policiesRemoteService;

            private ObservableRangeCollection<PolicyDetails> _policyDetails;

            /// <summary>
            /// These are null until a successful load, so before then no tapped text equals them
            /// and neither follow-up popup opens.
            /// </summary>
            private string _privacyPageTitle;
            private string _cookiePageTitle;
            private readonly IPolicyService _policyService;
            private readonly string _termsRegex;
            private readonly CustomAsyncCommand<string> _policyCommand;

            public TermsConditionsPopupPageViewModel(IBaseService baseService,
                IPoliciesRemoteService policiesRemoteService,
                IPolicyService policyService, 
                IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService)
            {
                _policiesRemoteService = policiesRemoteService;
                _policyCommand = new CustomAsyncCommand<string>(ExecutePolicyCommand);
                _policyService = policyService;
                // The pattern is read once at construction, so later changes to the UI
                // configuration do not affect this instance.
                _termsRegex = uiConfigurationRemoteService.UiConfiguration.EmailRegex;
            }

            public ObservableRangeCollection<PolicyDetails> PolicyDetails
            {
                get { return _policyDetails; }
                set { SetProperty(ref _policyDetails, value); }
            }

            public CustomAsyncCommand<string> PolicyCommand => _policyCommand;

            public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
                CancellationToken cancellationToken)
            {
                using (BusyLoading(true))
                {
                    var response = await _policiesRemoteService.GetTermsAndConditions(cancellationToken);
                    if (response is {IsSuccessful: true, Data: { }})
                    {
                        Title = response.Data.PageTitle;
                        PolicyDetails = new ObservableRangeCollection<PolicyDetails>(response.Data.Content);
                        // Both titles are read from the response's parameter map under fixed keys
                        // and kept for the exact-match checks in ExecutePolicyCommand.
                        _privacyPageTitle = response.Data.ParamsDictionary[Constants.PRIVACY_POLICY_TITLE];
                        _cookiePageTitle = response.Data.ParamsDictionary[Constants.COOKIE_POLICY_TITLE];
                    }
                }

                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            }

            /// <summary>
            /// DismissAllPopups also closes any cookie or privacy popup opened from here, so
            /// closing this popup closes all of them at once.
            /// </summary>
            protected override async Task Dismiss()
            {
                await PopupService.DismissAllPopups();
            }

            private async Task ExecutePolicyCommand(string url)
            {
                // IsMatch succeeds on a match anywhere in the string unless the configured pattern
                // is anchored.
                if (url != null && Regex.IsMatch(url, _termsRegex))
                {
                    await _policyService.OpenEmailApp(url);
                }

                // These checks are not in an else branch, so text that matched the email pattern
                // is still compared with the two titles.
                using (BusyLoading(true))
                {
                    // Equals is an exact, case-sensitive comparison with the title from the
                    // server, so the link text must match it character for character.
                    if (url != null && url.Equals(_cookiePageTitle))
                    {
                        await PopupService.ShowPopup<CookiePolicyPopupPageViewModel>(new NavigationParameters());
                    }

                    if (url != null && url.Equals(_privacyPageTitle))
                    {
                        await PopupService.ShowPopup<PrivacyPolicyPopupPageViewModel>(new NavigationParameters());
                    }
                }
            }
        }
    }
