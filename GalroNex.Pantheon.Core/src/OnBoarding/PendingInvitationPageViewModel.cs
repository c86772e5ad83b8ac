/*
 * Drives a page that lists invitations and lets the user accept or reject each one, then sends
 * them on to company setup, profile completion, card entry or the main page. InitializeAwareAsync
 * fills the fields from navigation parameters. OnNavigatedToAsync then loads invitations from the
 * signed-in service, unless the page is part of the registration journey; in that case the
 * prefetched list and a token are used with the public service instead. Accept and reject change
 * shared state that the completion commands later read to choose the next page. A separate
 * deep-link path checks an invitation's invitee status before the page opens, and may log out,
 * start registration or redirect.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Accounts;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Enums.AnalyticsEvents;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Invitation;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Main;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Invitation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Core.OnBoarding
{
    /// <summary>
    /// Implements IDeepLinkAware so that CanPreloadDeeplinkData can decide whether a deep link may
    /// open this page.
    /// </summary>
    public class PendingInvitationPageViewModel : BaseViewModel, IDeepLinkAware
    {
        private readonly IPublicInvitationRemoteService _publicInvitationRemoteService;
        private readonly IInvitationRemoteService _invitationRemoteService;
        private readonly ILoginRemoteService _loginRemoteService;
        private readonly IRegistrationRemoteService _registrationRemoteService;
        private readonly IRegistrationPaymentRemoteService _registrationPaymentRemoteService;
        private readonly IAddCardCoordinator _addCardCoordinator;
        private readonly ILoginService _loginService;
        private readonly IAuthCoordinator _authCoordinator;

        /// <summary>
        /// Token used by the public invitation and registration services on the registration
        /// journey. TryRefreshTokenAndAddPaymentMethodAsync replaces it with a refreshed one.
        /// </summary>
        private string _token;
        private string _tradingName;
        private ObservableCollection<Invite> _pendingInvitations;
        private Invite _currentInvitation;
        /// <summary>
        /// Set by the first accept that goes through. From then on,
        /// CheckForApplicationCacheUpdatesAsync skips the account switch, and
        /// CompleteProfileSetupAsync moves past the company setup page.
        /// </summary>
        private bool _accepted;
        /// <summary>
        /// Copied from the accepted invite's AdminAccess. It decides whether the card page or the
        /// complete profile page follows, and it is also passed on as ShouldHideCardOnSuccess.
        /// </summary>
        private bool _showCompleteProfile;
        private IList<Country> _countries;
        /// <summary>
        /// Filled first from the Email parameter. After an accept it is overwritten with the
        /// account id that the accept call returned.
        /// </summary>
        private string _email;
        private string _companyName;
        private RegistrationStatus _registrationStatus;
        private string _invitationId;
        private Country _country;
        private bool _isRegistrationJourney;
        /// <summary>
        /// True when the user context has no account id, measured on each navigation to the page.
        /// CompleteInvitationAsync switches account only while this is true.
        /// </summary>
        private bool _hasAccountId;

        public PendingInvitationPageViewModel(IBaseService baseService, IDependencyWrapper<PendingInvitationPageViewModel> dependencyWrapper)
           : base(baseService)
        {
            _publicInvitationRemoteService = dependencyWrapper.Get<IPublicInvitationRemoteService>();
            _registrationRemoteService = dependencyWrapper.Get<IRegistrationRemoteService>();
            _invitationRemoteService = dependencyWrapper.Get<IInvitationRemoteService>();
            _loginRemoteService = dependencyWrapper.Get<ILoginRemoteService>();
            _registrationPaymentRemoteService = dependencyWrapper.Get<IRegistrationPaymentRemoteService>();
            _addCardCoordinator = dependencyWrapper.Get<IAddCardCoordinator>();
            _loginService = dependencyWrapper.Get<ILoginService>();
            _authCoordinator = dependencyWrapper.Get<IAuthCoordinator>();

            Title = Translator[TranslationConstants.Invitation];
            // Accept and reject take the invite as the command parameter. A parameter that is not
            // an Invite makes the handler do nothing.
            AcceptInvitationCommand = new CustomAsyncCommand<object>(AcceptInvitationAsync, _ => CanExecuteAcceptInvitationCommand());
            RejectInvitationCommand = new CustomAsyncCommand<object>(RejectInvitationAsync, _ => CanExecuteRejectInvitationCommand());
            SkipCommand = new CustomAsyncCommand(SkipAsync, () => CanExecuteSkipCommand);
            CompleteProfileSetupCommand = new CustomAsyncCommand(CompleteInvitationAsync, CanCompleteInvitation);
        }

        public Invite CurrentInvitation
        {
            get => _currentInvitation;
            set => SetProperty(ref _currentInvitation, value);
        }

        public ObservableCollection<Invite> PendingInvitations
        {
            get => _pendingInvitations;
            set => SetProperty(ref _pendingInvitations, value);
        }

        public bool IsRegistrationJourney
        {
            get => _isRegistrationJourney;
            set => SetProperty(ref _isRegistrationJourney, value);
        }

        public IAsyncCommand<object> AcceptInvitationCommand { get; }

        public IAsyncCommand<object> RejectInvitationCommand { get; }

        public IAsyncCommand SkipCommand { get; }

        public IAsyncCommand CompleteProfileSetupCommand { get; }

        public bool CanExecuteAcceptInvitationCommand()
        {
            return !IsBusy;
        }

        public bool CanExecuteRejectInvitationCommand()
        {
            return !IsBusy;
        }

        public bool CanExecuteSkipCommand => !IsBusy;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            navigationParameters.TryGetValue(ParameterNames.Token, out _token);
            navigationParameters.TryGetValue(ParameterNames.TradingName, out _tradingName);
            navigationParameters.TryGetValue(ParameterNames.Email, out _email);
            // The EmailAddress parameter is stored in _companyName, and CompleteProfileSetupAsync
            // sends it back under the same key.
            navigationParameters.TryGetValue(ParameterNames.EmailAddress, out _companyName);

            if (navigationParameters.TryGetValue(ParameterNames.IsRegistrationJourney, out bool isRegistrationJourney))
            {
                IsRegistrationJourney = isRegistrationJourney;
            }

            if (navigationParameters.TryGetValue(ParameterNames.MPSCountry, out Country country))
            {
                _country = country;
            }

            // A prefetched list comes with the registration journey, where OnNavigatedToAsync
            // loads nothing itself. The list must hold at least one invite, because First throws
            // on an empty sequence.
            if (navigationParameters.TryGetValue(ParameterNames.InvitePrefetch, out List<Invite> invitePrefetch))
            {
                PendingInvitations = new ObservableCollection<Invite>(invitePrefetch);

                CurrentInvitation = PendingInvitations.First();
            }

            if (navigationParameters.TryGetValue(ParameterNames.Countries, out IList<Country> countries))
            {
                _countries = countries;
            }

            if (navigationParameters.TryGetValue(ParameterNames.RegistrationStatus, out string registrationStatus))
            {
                // The status arrives as text and must match a RegistrationStatus member name, or
                // Enum.Parse throws.
                _registrationStatus = Enum.Parse<RegistrationStatus>(registrationStatus);
            }

            if (navigationParameters.TryGetValue(ParameterNames.InvitationId, out string invitationId))
            {
                _invitationId = invitationId;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Set before the early return, so it is refreshed on the registration journey too.
            _hasAccountId = string.IsNullOrWhiteSpace(UserContext.AccountId);

            // On the registration journey the list comes only from the InvitePrefetch parameter.
            if (IsRegistrationJourney)
            {
                return;
            }

            ShowLoader(false);
            var response = await ProcessRequest(() => _invitationRemoteService.GetInvitations(cancellationToken));

            if (response.IsSuccessful)
            {
                // Replaces the whole collection. An empty response leaves CurrentInvitation at its
                // earlier value.
                PendingInvitations = new ObservableCollection<Invite>(response.Data);

                if (response.Data.Any())
                {
                    CurrentInvitation = PendingInvitations.FirstOrDefault();
                }
            }
            // Runs whether the request succeeded or not. A failed response keeps the previous
            // list.
            HideLoader();
        }

        private bool CanCompleteInvitation()
        {
            if (IsBusy)
            {
                return false;
            }

            // For example, with one invite rejected and one still pending and nothing accepted,
            // the result is false. Once the second is also rejected, All finds no pending invite
            // and the command turns on. An empty list also enables it, but a null list does not.
            return PendingInvitations != null && (PendingInvitations.All(arg => arg.Status != InvitationStatus.Pending) || _accepted);
        }

        private async Task AcceptInvitationAsync(object commandParameter)
        {
            Invite invitation = commandParameter as Invite;

            if (invitation != null)
            {
                // Raised before and after the request so the button reads the busy state around
                // the call.
                AcceptInvitationCommand.RaiseCanExecuteChanged();
                ShowLoader(true);


                // The registration journey uses the public service with the token. Otherwise the
                // signed-in service uses only the invite id. A successful response's data is an
                // account id.
                var response = await ProcessRequest(() => IsRegistrationJourney
                    ? _publicInvitationRemoteService.AcceptInvitation(_token, invitation.Id)
                    : _invitationRemoteService.AcceptInvitation(invitation.Id));

                if (response.IsSuccessful)
                {
                    await CheckForApplicationCacheUpdatesAsync(invitation, response.Data);
                }

                HideLoader();

                // An accept can make CanCompleteInvitation true, so the completion command is told
                // to query it again.
                CompleteProfileSetupCommand.RaiseCanExecuteChanged();
                AcceptInvitationCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Runs after each successful accept. Only the first accept changes the view model's state;
        /// every accept marks its invite Accepted, except when the first one ends in logout.
        /// </summary>
        private async Task CheckForApplicationCacheUpdatesAsync(Invite invitation, string accountId)
        {
            AnalyticsService.InvitationTelemetry(nameof(AnalyticsInvitationTypeStatus.VIEW_PENDING_INVITATIONS), AnalyticsEvents.PENDING_INVITATION);
            // The account switch and state capture happen once. A later accept only updates that
            // invite's status.
            if (!_accepted)
            {
                // A signed-in user with no current account has to switch to the account they just
                // joined before continuing.
                if (string.IsNullOrEmpty(UserContext.AccountId) && !IsRegistrationJourney)
                {
                    var response = await _loginRemoteService.SwitchAccount(accountId);

                    if (!response.IsSuccessful)
                    {
                        // A failed switch logs the user out and returns to the welcome page. It
                        // returns before _accepted is set and before the invite is marked
                        // accepted.
                        await _loginService.LogoutAsync();
                        await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();
                        return;
                    }
                }

                _accepted = true;
                _showCompleteProfile = invitation.AdminAccess;
                // The returned account id is kept in _email. CompleteInvitationAsync switches to
                // it, and CompleteProfileSetupAsync passes it as the account id when refreshing
                // the token.
                _email = accountId;
                // Cleared so the EmailAddress parameter that goes forward, and the email given to
                // the token refresh, are null after an accept.
                _companyName = null;
            }
            // Mark the invitation as accepted
            invitation.Status = InvitationStatus.Accepted;
        }

        private async Task RejectInvitationAsync(object commandParameter)
        {
            Invite invitation = commandParameter as Invite;

            if (invitation != null)
            {
                RejectInvitationCommand.RaiseCanExecuteChanged();
                ShowLoader(true);

                // Uses the same service split as accept. Only a successful response marks the
                // invite Rejected and logs telemetry.
                var response = await ProcessRequest(() => IsRegistrationJourney 
                    ? _publicInvitationRemoteService.RejectInvitation(_token, invitation.Id)
                    : _invitationRemoteService.RejectInvitation(invitation.Id));

                HideLoader();

                if (response.IsSuccessful)
                {
                    AnalyticsService.InvitationTelemetry(nameof(AnalyticsInvitationTypeStatus.REJECT_INVITATION), AnalyticsEvents.PENDING_INVITATION);
                    invitation.Status = InvitationStatus.Rejected;
                }

                CompleteProfileSetupCommand.RaiseCanExecuteChanged();
                RejectInvitationCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Skipping uses the same routing as completing a registration journey, with whatever
        /// accept state exists at that point.
        /// </summary>
        private async Task SkipAsync()
        {
            await CompleteProfileSetupAsync();
        }

        /// <summary>
        /// Outside the registration journey it switches to the accepted account when there was no
        /// account id. It goes to the main tabbed page only if the switch reports true. In every
        /// other case it simply navigates back.
        /// </summary>
        private async Task CompleteInvitationAsync()
        {
            if (IsRegistrationJourney)
            {
                await CompleteProfileSetupAsync();
                return;
            }

            if (_hasAccountId && !string.IsNullOrWhiteSpace(_email))
            {
                var response = await ProcessRequest(() => _loginRemoteService.SwitchAccount(_email));

                if (response.IsSuccessful && response.Data)
                {
                    // Not awaited, so the method returns as soon as the main page change has been
                    // started.
                    NavigationService.SetMainPageAsync<MainAuthorizedTabbedPageViewModel>().FireAndForgetSafeAsync();
                    return;
                }
            }

            await NavigationService.NavigateBackAsync();
        }

        /// <summary>
        /// Returns true only when the token refresh succeeds, the first request's list includes
        /// CreditCard, and the second request's list is empty. Only then is the PaymentMethod
        /// parameter added for the card page.
        /// </summary>
        private async Task<bool> TryRefreshTokenAndAddPaymentMethodAsync(
            string accountId,
            string email,
            NavigationParameters navigationParameters)
        {
            ShowLoader(false);

            var refreshTokenResponse = await ProcessRequest(() => _registrationRemoteService.RefreshToken(_token, accountId, email));

            if (refreshTokenResponse.IsSuccessful)
            {
                // The refreshed token replaces both the field and the Token entry added earlier,
                // so later pages receive the new one.
                _token = refreshTokenResponse.Data.Token;
                navigationParameters[ParameterNames.Token] = _token;

                // Both requests use the refreshed token and run at the same time. WhenAll waits
                // for both before any Result is read.
                var paymentMethodsTask = ProcessRequest(() => _registrationPaymentRemoteService.GetAvailablePaymentMethods(_token));
                var availablePaymentMethodsTask = ProcessRequest(() => _registrationPaymentRemoteService.GetPaymentMethods(_token));

                await Task.WhenAll(paymentMethodsTask, availablePaymentMethodsTask);

                // For example, if the first list is [CreditCard] and the second is empty, the card
                // page follows. If the second list already holds a method, the result is false and
                // the complete profile page is shown.
                if (paymentMethodsTask.IsCompleted
                    && paymentMethodsTask.Result.IsSuccessful
                    && !paymentMethodsTask.Result.Data.IsNullOrEmpty()
                    && paymentMethodsTask.Result.Data.Contains(PaymentMethodType.CreditCard)
                    && availablePaymentMethodsTask.IsCompleted
                    && availablePaymentMethodsTask.Result.IsSuccessful
                    && availablePaymentMethodsTask.Result.Data.IsNullOrEmpty())
                {
                    HideLoader();

                    navigationParameters.Add(ParameterNames.PaymentMethod, paymentMethodsTask.Result.Data);

                    return true;
                }
            }

            // Reached when the refresh fails or any payment check fails. The loader is hidden on
            // both the true and the false path.
            HideLoader();

            return false;
        }

        /// <summary>
        /// Routes onward once the invitation step is over, always marking the journey as
        /// registration for the pages that follow.
        /// </summary>
        private async Task CompleteProfileSetupAsync()
        {
            var navigationParameters = new NavigationParameters
            {
                { ParameterNames.TradingName, _tradingName },
                { ParameterNames.Countries, _countries },
                { ParameterNames.Email, _email },
                { ParameterNames.EmailAddress, _companyName },
                { ParameterNames.InvitationId, _invitationId },
                { ParameterNames.RegistrationStatus, _registrationStatus },
                { ParameterNames.MPSCountry, _country },
                { ParameterNames.IsRegistrationJourney, true },
                { ParameterNames.Token, _token }
            };

            // With nothing accepted and registration not completed, the user sets up a new company
            // account instead.
            if (!_accepted && _registrationStatus != RegistrationStatus.Completed)
            {
                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, SetupCompanyAccountPageViewModel>(navigationParameters);
                return;
            }

            navigationParameters.Add(ParameterNames.MPSRegistration, _accepted);
            navigationParameters.Add(ParameterNames.ShouldHideCardOnSuccess, _showCompleteProfile);

            // Arguments follow the declared order: _email, which holds the accepted account id, is
            // the account id, and _companyName is the email.
            var addCardResult = await TryRefreshTokenAndAddPaymentMethodAsync(_email, _companyName, navigationParameters);

            // The card page is used only for admin invites that also passed the payment checks.
            // Every other case goes to the complete profile page.
            if (!addCardResult || !_showCompleteProfile)
            {
                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, CompleteProfilePageViewModel>(navigationParameters);
                return;
            }

            await _addCardCoordinator.NavigateToAddCardPage(
                navigationParameters,
                PaymentNavigationScenario.RegistrationCardAddition,
                true);
        }

        /// <summary>
        /// Returns true only when a non-empty Id parameter is present and the invitee lookup allows
        /// opening this page directly. Other statuses are handled inside the lookup.
        /// </summary>
        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if (!navigationParameters.TryGetValue(ParameterNames.Id, out string invitationId)
                || invitationId.IsNullOrEmpty())
            {
                return false;
            }

            return await UpdateUserContextAsync(invitationId);
        }

        /// <summary>
        /// Returns true only for a logged-in user whose invitee status is Invited. Every other
        /// status navigates or logs out, then returns false. A failed or empty response shows an
        /// error toast.
        /// </summary>
        private async Task<bool> UpdateUserContextAsync(string invitationId, bool shouldSetMainPage = false)
        {
            var response = await _invitationRemoteService.GetInviteeStatus(invitationId);
            if (response.IsSuccessful && response.Data != null)
            {
                var currentAccountLinkInviteeStatus = response.Data.AccountLinkInviteeStatus;
                var email = response.Data.InviteeEmail;

                if (_loginService.IsLoggedIn && currentAccountLinkInviteeStatus == AccountLinkInviteeStatus.Invited)
                {
                    return true;
                }

                switch (currentAccountLinkInviteeStatus)
                {
                    // An exited invitee is logged out and the lookup is run once more with
                    // shouldSetMainPage true. If the status is still Exited the second pass does
                    // nothing, and its result is discarded.
                    case AccountLinkInviteeStatus.Exited:
                        if (!shouldSetMainPage)
                        {
                            await ClearUserContextAsync();
                            await UpdateUserContextAsync(invitationId, true);
                        }

                        break;
                    // The invitee has no account yet, so registration starts with their email
                    // already filled in.
                    case AccountLinkInviteeStatus.NeverEnrolled:
                        await ClearUserContextAsync();
                        await NavigateToRegistrationByEmailAsync(email);
                        break;
                    // A logged-in invitee was already handled above, so only a logged-out user
                    // reaches the authentication route here.
                    case AccountLinkInviteeStatus.Invited:
                        if (!_loginService.IsLoggedIn)
                        {
                            await ShareAuthorisationRequestAndNavigateByEmailAsync(email);
                        }

                        break;
                    // Accepted and rejected invitations both log the user out, return to the
                    // welcome page and show an error toast.
                    case AccountLinkInviteeStatus.Accepted:
                        await ClearUserContextAsync();
                        await NavigateToHomeAsync();
                        ToastService.Error(string.Empty, Translator[TranslationConstants.AuthRequestAlreadyAccepted]);
                        break;
                    case AccountLinkInviteeStatus.Rejected:
                        await ClearUserContextAsync();
                        await NavigateToHomeAsync();
                        ToastService.Error(string.Empty, Translator[TranslationConstants.AuthRequestIsNotValidOrExited]);
                        break;
                }

                return false;
            }

            ToastService.Error(string.Empty, Translator[TranslationConstants.AuthRequestIsNotValidOrExited]);

            return false;
        }

        /// <summary>
        /// Logs out only when a session exists, so the deep-link cases can call it without checking
        /// first.
        /// </summary>
        private async Task ClearUserContextAsync()
        {
            if (_loginService.IsLoggedIn)
            {
                await _loginService.LogoutAsync();
            }
        }

        private async Task NavigateToRegistrationByEmailAsync(string email)
        {
            var navigationParameters = new NavigationParameters
            {
                { ParameterNames.ShouldRegister, true },
                { ParameterNames.InviteeEmail, email }
            };
            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(navigationParameters);
        }

        /// <summary>
        /// Sends the user through authentication, carrying the email as the data to preload and the
        /// deep-link login type, with this view model as the target.
        /// </summary>
        private async Task ShareAuthorisationRequestAndNavigateByEmailAsync(string email)
        {
            var deeplinkNavigationParameters = new NavigationParameters
            {
                { ParameterNames.DeeplinkUrl, true },
                { ParameterNames.DeepLinkDataToPreload, email },
                { ParameterNames.LoginNavigationType, LoginType.Deeplink }
            };
            await _authCoordinator.NavigateAuthenticatedDeeplink<PendingInvitationPageViewModel>(deeplinkNavigationParameters);
        }

        /// <summary>
        /// Replaces the main page with the welcome page without a wrapping navigation page, unlike
        /// the other redirects here.
        /// </summary>
        private async Task NavigateToHomeAsync()
        {
            await NavigationService.ReplaceMainPageAsync<LoginWelcomePageViewModel>();
        }
    }
}
