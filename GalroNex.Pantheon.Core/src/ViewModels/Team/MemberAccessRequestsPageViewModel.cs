/*
 * Shows a user's pending account access requests and lets them accept, reject or dismiss each one.
 * Loading runs on navigation and on pull-to-refresh. Each load fetches the requests, keeps the
 * pending ones ordered by request date, fills in each one's account name and translated title in
 * parallel, then publishes a new collection on the main thread. Accept and reject call the account
 * remote service and mark the request in place. Deep links are preloaded only for authenticated
 * users; otherwise they go to the auth coordinator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Page view model that binds the request list and its per-card commands, and handles deep
    /// links into the page.
    /// </summary>
    public sealed class MemberAccessRequestsPageViewModel : BaseListViewModel, IDeepLinkAware
    {
        #region Fields
        private readonly IAccountRemoteService _accountRemoteService;
        private readonly IAuthService _authService;
        private readonly IAuthCoordinator _authCoordinator;
        /// <summary>
        /// Replaced as a whole by each successful load, and shrunk item by item by the close and
        /// animation-finished commands.
        /// </summary>
        private ObservableCollection<AccountAccessRequest> _accessRequests;
        #endregion

        #region Properties
        public ICommand CloseRequestCommand { get; }

        public ICommand AnimationFinishedCommand { get; }

        public IAsyncCommand<object> AcceptRequestCommand { get; }

        public IAsyncCommand<object> RejectRequestCommand { get; }

        public IAsyncCommand<object> EditAdminPermissionsCommand { get; }

        public ObservableCollection<AccountAccessRequest> AccessRequests
        {
            get => _accessRequests;
            set => SetProperty(ref _accessRequests, value);
        }

        /// <summary>
        /// While a pull-to-refresh runs this is false, so the refresh spinner takes the place of
        /// the loader; otherwise it follows IsBusy. For example, IsRefreshing true and IsBusy true
        /// gives false.
        /// </summary>
        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;
        #endregion

        #region Constructors
        public MemberAccessRequestsPageViewModel(IBaseService baseService,
                                                 IAccountRemoteService accountRemoteService,
                                                 IAuthService authService,
                                                 IAuthCoordinator authCoordinator)
            : base(baseService)
        {
            _accountRemoteService = accountRemoteService;
            _authService = authService;
            _authCoordinator = authCoordinator;
            HasBottomNavigationBar = true;
            AccessRequests = new ObservableCollection<AccountAccessRequest>();
            CloseRequestCommand = new Command<object>(OnCloseRequestCommandExecuted);
            AcceptRequestCommand = new CustomAsyncCommand<object>(OnAcceptInvitationCommandExecutedAsync);
            RejectRequestCommand = new CustomAsyncCommand<object>(OnRejectInvitationCommandExecutedAsync);
            EditAdminPermissionsCommand = new CustomAsyncCommand<object>(OnEditAdminPermissionsCommandExecutedAsync);
            AnimationFinishedCommand = new Command<object>(OnAnimationFinishedCommandExecuted);
        }
        #endregion

        #region Methods
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader stays visible until OnNavigatedToAsync finishes its first load.
            ShowLoader(false);
            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            await LoadAccountAccessRequestsAsync();
            // The load hides the loader only when data comes back, so this call also covers a
            // failed or empty response.
            HideLoader();
        }

        public override async Task ExecuteRefreshCommand()
        {
            // A second refresh started while one is loading returns at once instead of running a
            // parallel load.
            if(IsRefreshDataInProcess)
                return;

            try
            {
                IsRefreshDataInProcess = true;
                OnPropertyChanged(nameof(ShowLoadingIcon));
                await LoadAccountAccessRequestsAsync();
            }
            finally
            {
                // The finally block resets both flags even if the load throws, so the spinner
                // stops and ShowLoadingIcon is re-read.
                IsRefreshDataInProcess = false;
                IsRefreshing = false;
                OnPropertyChanged(nameof(ShowLoadingIcon));
            }
        }

        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if(_authService.IsAuthenticated)
            {
                return true;
            }

            // An unauthenticated user is sent through the auth coordinator with an email,
            // change-account login, carrying the original deep link parameters. Returning false
            // tells the caller not to preload this page.
            await _authCoordinator.NavigateAuthenticatedDeeplink<MemberAccessRequestsPageViewModel>(new NavigationParameters
            {
                {ParameterKeys.IsChangeAccount, true},
                {ParameterKeys.LoginType, LoginType.Email}

            }, navigationParameters);
            return false;
        }

        private void OnCloseRequestCommandExecuted(object parameter)
        {
            RemoveRequest(parameter);
        }

        private void OnAnimationFinishedCommandExecuted(object parameter)
        {
            RemoveRequest(parameter);
        }

        private void RemoveRequest(object parameter)
        {
            // Any parameter that is not an AccountAccessRequest is ignored. Removing an item that
            // is already gone does nothing.
            if(parameter is AccountAccessRequest request)
            {
                AccessRequests.Remove(request);
            }
        }

        private async Task OnAcceptInvitationCommandExecutedAsync(object parameter)
        {
            ShowLoader();
            if (parameter is AccountAccessRequest request)
            {
                var response = await ProcessRequest(async () => await _accountRemoteService.ApproveAccountAccessRequest(request.Id));
                // ContactId is stored only on success with data, because
                // EditAdminPermissionsCommand later reads it to open that member's permissions.
                if (response.IsSuccessful && response.Data != null)
                {
                    request.IsAccepted = true;
                    request.ContactId = response.Data.ContactId;
                    AnalyticsService.AccountInvitationAcceptedSuccessTelemetry(EntityType.Account);
                }
            }
            // The loader is hidden whether or not the parameter was a request and whether the call
            // succeeded.
            HideLoader();
        }

        private async Task OnRejectInvitationCommandExecutedAsync(object parameter)
        {
            ShowLoader();
            if (parameter is AccountAccessRequest request)
            {
                var response = await ProcessRequest(async () => await _accountRemoteService.RejectAccountAccessRequest(request.Id));
                // Reject needs no response data, so only success is checked.
                if (response.IsSuccessful)
                {
                    request.IsRejected = true;
                    AnalyticsService.AccountInvitationRejectedSuccessTelemetry(EntityType.Account);
                }
            }
            HideLoader();
        }

        private async Task OnEditAdminPermissionsCommandExecutedAsync(object parameter)
        {
            if (parameter is AccountAccessRequest request)
            {
                // The team member passed on carries only the ContactId that the request holds at
                // this point.
                await NavigationService.NavigateAsync<ManageAdminPermissionsPageViewModel>(new NavigationParameters
                {
                    {ParameterKeys.TeamMember, new TeamMemberModel { Id = request.ContactId }}
                });
            }
        }

        private async Task LoadAccountAccessRequestsAsync()
        {
            var response = await ProcessRequest(async () => await _accountRemoteService.GetAccountAccessRequests());
            // A failed or empty response leaves the current list as it was.
            if (response.IsSuccessful && !response.Data.IsNullOrEmpty())
            {
                var accessRequests = response.Data.ToList();
                // The filter and sort are lazy, so they run again over the same list when the
                // collection is built below. For example, three fetched requests with two Pending
                // give a two-item list, oldest first.
                var orderedAccessRequests = accessRequests.Where(h => h.Status == AccountLinkStatus.Pending).OrderBy(h => h.RequestDate);
                // Selecting with the method starts one account lookup per pending request, and
                // WhenAll awaits them together.
                var tasks = orderedAccessRequests.Select(SetAccountDetailsAsync);
                await Task.WhenAll(tasks);
                // The bound collection is replaced and the loader hidden on the main thread, since
                // the UI observes both.
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    AccessRequests = orderedAccessRequests.ToObservableCollection();
                    HideLoader();
                });
            }
        }

        private async Task SetAccountDetailsAsync(AccountAccessRequest request)
        {
            var account = await ProcessRequest(async () => await _accountRemoteService.GetAccount(request.AccountId));
            // Raised after each account lookup so the loader binding is re-checked while lookups
            // finish one by one.
            OnPropertyChanged(nameof(ShowLoadingIcon));
            // If the account lookup fails, the request keeps its existing name and title but still
            // appears in the list.
            if (account.IsSuccessful && account.Data != null)
            {
                request.AccountName = account.Data.Name;
                // The title comes from a translated template whose first name, last name and
                // account name placeholders are filled from the request.
                request.Title = Translator.Translate(ResourceHelper.AddAccountAccessRequestInvitationMessage)
                    .Interpolate(new Dictionary<string, string>
                    {
                        { ResourceHelper.FirstName, request.FirstName },
                        { ResourceHelper.LastName, request.LastName },
                        { ResourceHelper.AccountName, request.AccountName }
                    });
            }
        }
        #endregion
    }
}
