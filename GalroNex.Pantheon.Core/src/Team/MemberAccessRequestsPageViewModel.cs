namespace GalroNex.Pantheon.Core.Team
{
    using Domain;
    using Domain.Constants;
    using Domain.Models.Accounts;
    using Domain.Models.Common;
    using Domain.Models.Contacts;
    using Navigation;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.Forms;
    using Common.Abstractions;
    using Common.Extensions;
    using Common.Utils;
    using Extensions;
    using ViewModels;

    public class MemberAccessRequestsPageViewModel : BaseListViewModel, IDeepLinkAware
    {
        private readonly IAccountRemoteService commonRemoteService;
        private readonly IAuthService authService;
        private readonly IAuthCoordinator authCordinator;
        private ObservableCollection<AccountAccessRequest> accessRequests;

        public MemberAccessRequestsPageViewModel(
            IBaseService baseService,
            IAccountRemoteService accountRemoteService,
            IAuthService authService,
            IAuthCoordinator authCoordinator)
                : base(baseService)
        {
            this.commonRemoteService = accountRemoteService;
            this.authService = authService;
            this.authCordinator = authCoordinator;
            HasBottomNavigationBar = true;
            Title = Translator.Translate(Constants.MEMBER_ACCESS_REQUESTS_TITLE)?.ToUpper();
            CloseRequestCommand = new CustomAsyncCommand<object>(OnClose);
            AcceptRequestCommand = new CustomAsyncCommand<object>(OnAccept);
            RejectRequestCommand = new CustomAsyncCommand<object>(OnReject);
            EditAdminPermissionsCommand = new CustomAsyncCommand<object>(OnEditAdminPermissions);
            AnimationFinishedCommand = new CustomAsyncCommand<object>(OnAnimationFinished);
        }

        public IAsyncCommand<object> CloseRequestCommand { get; }
        public IAsyncCommand<object> AnimationFinishedCommand { get; }
        public IAsyncCommand<object> AcceptRequestCommand { get; }
        public IAsyncCommand<object> RejectRequestCommand { get; }
        public IAsyncCommand<object> EditAdminPermissionsCommand { get; }

        public ObservableCollection<AccountAccessRequest> AccessRequests
        {
            get => accessRequests;
            set => SetProperty(ref accessRequests, value);
        }

        /// <summary>
        /// While a pull-to-refresh is running this is always false, so the page's own loader is not
        /// drawn on top of the refresh spinner. Otherwise it follows IsBusy.
        /// </summary>
        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader stays up through navigation until the first fetch finishes in
            // OnNavigatedToAsync.
            ShowLoader();
            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, System.Threading.CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            await FetchData();
            HideLoader();
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Guards against overlapping refreshes. A second pull while a fetch is still running
            // returns at once, without clearing IsRefreshing.
            if (IsRefreshDataInProcess)
                return;
            try
            {
                IsRefreshDataInProcess = true;

                OnPropertyChanged(nameof(ShowLoadingIcon));

                await FetchData();
            }
            finally
            {
                // Runs even if the fetch throws, so the flags are reset and the next refresh is
                // not blocked.
                IsRefreshDataInProcess = false;
                IsRefreshing = false;

                OnPropertyChanged(nameof(ShowLoadingIcon));
            }
        }

        /// <summary>
        /// Reached from a deep link. An unauthenticated user is routed to login with the
        /// AccountRequest login type, and this page is given as the target after login. Returning
        /// false stops the deep-link data from being preloaded.
        /// </summary>
        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if (!authService.IsAuthenticated)
            {
                await NavigateToAuthenticatedDeeplinkAsync();
                return false;
            }
            return true;
        }

        private async Task NavigateToAuthenticatedDeeplinkAsync()
        {
            var navigationParameters = new NavigationParameters
                {
                    {KeyConstants.ClearNavigation, true},
                    {KeyConstants.LoginType, LoginType.AccountRequest}
                };
            await authCordinator.NavigateAuthenticatedDeeplink<MemberAccessRequestsPageViewModel>(navigationParameters);
        }

        private Task OnClose(object sender)
        {
            RemoveAccessRequest(sender);
            return Task.CompletedTask;
        }

        private void RemoveAccessRequest(object sender)
        {
            if (sender is AccountAccessRequest accessRequest)
            {
                AccessRequests.Remove(accessRequest);
            }
        }

        private async Task OnAccept(object sender)
        {
            // The loader is hidden even when the sender is not a request or the call fails, so it
            // is never left showing.
            ShowLoader(true);

            if (sender is AccountAccessRequest accept)
            {
                var result = await ProcessRequest(() => commonRemoteService.ApproveAccountAccessRequest(accept.Id));
                
                // Data must be present as well, because the contact id it carries is needed later
                // for editing admin permissions.
                if (result.IsSuccessful && result.Data != null)
                {
                    // The card stays in the list after it is accepted. It is removed only when it
                    // is closed or its animation finishes.
                    accept.IsAccepted = true;
                    accept.ContactId = result.Data.ContactId;

                    AnalyticsService.InvitationTelemetry(KeyConstants.ANALYTICS_INVITE_ACCEPTED, KeyConstants.ANALYTICS_INVITE_HIERARCHY);
                }
            }

            HideLoader();
        }

        private async Task OnReject(object sender)
        {
            ShowLoader(true);

            if (sender is AccountAccessRequest reject)
            {
                var result = await ProcessRequest(() => commonRemoteService.RejectAccountAccessRequest(reject.Id));
                
                // Unlike accept, reject only needs the call to succeed, because no data from the
                // response is used.
                if (result.IsSuccessful)
                {
                    reject.IsRejected = true;

                    AnalyticsService.InvitationTelemetry(KeyConstants.ANALYTICS_INVITE_REJECTED, KeyConstants.ANALYTICS_INVITE_HIERARCHY);
                }
            }

            HideLoader();
        }

        private async Task OnEditAdminPermissions(object sender)
        {
            if (sender is AccountAccessRequest accept)
            {
                // Uses the ContactId stored on accept. Before a successful accept this is whatever
                // the request already held.
                var navigationParameters = new NavigationParameters { { KeyConstants.AccountModel, new TeamMemberModel() { Id = accept.ContactId } } };
                await NavigationService.NavigateAsync<ManageAdminPermissionsPageViewModel>(navigationParameters);
            }
        }

        private async Task FetchData()
        {
            var result = await ProcessRequest(commonRemoteService.GetAccountAccessRequests);

            if (result.IsSuccessful && result.Data != null)
            {
                var invitations = result.Data.ToList();

                // Only pending requests are kept, oldest first. The query is deferred, so it runs
                // again at 192 and at 197; both runs yield the same request objects, so names set
                // during formatting show up in the bound list.
                var sortedInvites = invitations.Where(x => x.Status == AccountLinkStatus.Pending).OrderBy(x => x.RequestDate);

                // Account lookups run concurrently, one remote call per pending request. A failed
                // lookup leaves that request's name and title unset, but the request is still
                // listed.
                var formatTasks = sortedInvites.Select(FormatAccountName);
                await Task.WhenAll(formatTasks);

                // The bound collection is replaced as a whole on the main thread, which also
                // raises the property change for the view.
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    AccessRequests = sortedInvites.ToObservableCollection();

                    HideLoader();
                });
            }
        }

        private async Task FormatAccountName(AccountAccessRequest request)
        {
            var result = await ProcessRequest(() => commonRemoteService.GetAccount(request.AccountId));

            // Raised once per request as its lookup finishes, so the loading icon re-evaluates
            // during the concurrent lookups.
            OnPropertyChanged(nameof(ShowLoadingIcon));
            
            if (result.IsSuccessful && result.Data != null)
            {
                request.AccountName = result.Data.Name;

                request.Title = Translator.Translate(LanguageConstants.MEMBER_ACCESS_REQUEST_TITLE)
                    .Interpolate(new Dictionary<string, string>
                    {
                        {KeyConstants.FIRST_NAME, request.FirstName},
                        {KeyConstants.LAST_NAME, request.LastName},
                        {KeyConstants.ACCOUNT_DIRECTOR, request.AccountName}
                    });
            }
        }

        private Task OnAnimationFinished(object card)
        {
            RemoveAccessRequest(card);
            return Task.CompletedTask;
        }
    }
}
