/*
 * Runs the onboarding screen that lists a user's pending account invitations and sends them on to
 * the next step. Tokens, account and contact ids and invitations arrive as navigation parameters;
 * they are stored on the shared invitation manager or in fields, and the manager does the accept,
 * reject, account-switch and token work. Outside the registration journey the list is fetched
 * again each time the page is shown. The accept and reject commands re-query when the completion
 * command may run, and completion chooses company setup, the add-card flow or the profile page
 * from the accept state, the registration status and whether a token refresh succeeds. As a
 * deep-link target it checks the invitee status for the link and decides whether to log out, open
 * a login page or stay.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Invitation;
using LoginType = GalroNex.Pantheon.Models.Models.Common.LoginType;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Implements IDeepLinkAware through CanPreloadDeeplinkData, which is the entry point when a
    /// deep link targets this page.
    /// </summary>
    public sealed class PendingInvitationPageViewModel : BaseViewModel, IDeepLinkAware
    {
        readonly IAddCardCoordinator _addCardCoordinator;
        readonly ILoginService _loginService;
        readonly IAuthCoordinator _authCoordinator;
        readonly IInvitationManager _invitationManager;
        readonly IRegistrationRemoteService _registrationRemoteService;
        readonly IAuthService _authService;
        /// <summary>
        /// Holds the value passed under the RegistrationId key, not an auth token;
        /// CompleteProfileSetup passes it on under that same key.
        /// </summary>
        string _token;
        ObservableCollection<Invite> _pendingInvitations;
        Invite _currentInvitation;
        IList<Country> _userChosenCountriesDuringRegistration;
        RegistrationStatus _userRegistrationStatus;
        string _auditId;
        Country _userCountry;
        bool _isRegistrationJourney;
        /// <summary>
        /// True when the user context has no account id; Proceed reads it to decide whether to
        /// switch accounts or just go back.
        /// </summary>
        bool _isInvitedAsAnAccountMember;
        readonly IAsyncCommand<object> _acceptInvitationCommand;
        readonly IAsyncCommand<object> _rejectInvitationCommand;
        readonly IAsyncCommand _skipCommand;
        readonly IAsyncCommand _completeProfileSetupCommand;

        public PendingInvitationPageViewModel(IBaseService baseService,
                                              IAddCardCoordinator addCardCoordinator,
                                              ILoginService loginService,
                                              IAuthCoordinator authCoordinator,
                                              IInvitationManager invitationManager,
                                              IRegistrationRemoteService registrationRemoteService,
                                              IAuthService authService)
            : base(baseService)
        {
            _addCardCoordinator = addCardCoordinator;
            _loginService = loginService;
            _authCoordinator = authCoordinator;
            _invitationManager = invitationManager;
            _registrationRemoteService = registrationRemoteService;
            _authService = authService;

            // Hands this view model to the manager, which keeps the token, ids and accept state
            // for the page; Destroy releases it.
            _invitationManager.Init(this);
            Title = Translator.SetupYourAccount;

            // Every can-execute check here depends on IsBusy. CompleteProfileSetupCommand runs
            // Proceed, which only reaches CompleteProfileSetup during the registration journey,
            // while Skip always does.
            _acceptInvitationCommand = new CustomAsyncCommand<object>(AcceptInvitation, _ => CanExecuteAcceptInvitationCommand());
            _rejectInvitationCommand = new CustomAsyncCommand<object>(RejectInvitation, _ => CanExecuteRejectInvitationCommand());
            _skipCommand = new CustomAsyncCommand(Skip, () => CanExecuteSkipCommand);
            _completeProfileSetupCommand = new CustomAsyncCommand(Proceed, CanCompleteProfileSetup);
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

        public IAsyncCommand<object> AcceptInvitationCommand => _acceptInvitationCommand;
        public IAsyncCommand<object> RejectInvitationCommand => _rejectInvitationCommand;

        public IAsyncCommand SkipCommand => _skipCommand;

        public IAsyncCommand CompleteProfileSetupCommand => _completeProfileSetupCommand;

        public bool CanExecuteAcceptInvitationCommand() => !IsBusy;

        public bool CanExecuteRejectInvitationCommand() => !IsBusy;

        public bool CanExecuteSkipCommand => !IsBusy;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            // Each key is optional, so a missing key leaves the manager's earlier value in place.
            if (navigationParameters.TryGetValue(nameof(TokenResponse.Token), out string token))
            {
                _invitationManager.Token = token;
            }

            if (navigationParameters.TryGetValue(nameof(TokenResponse.AccountId), out string accountId))
            {
                _invitationManager.AccountId = accountId;
            }

            if (navigationParameters.TryGetValue(nameof(TokenResponse.ContactId), out string contactId))
            {
                _invitationManager.ContactId = contactId;
            }

            if (navigationParameters.TryGetValue(nameof(IsRegistrationJourney), out bool isSignUpJourney))
            {
                IsRegistrationJourney = isSignUpJourney;
            }

            // First needs at least one element, so a passed list is expected to be non-empty; the
            // first invite becomes the current one.
            if (navigationParameters.TryGetValue(NavigationParametersConstants.PendingInvitations, out List<Invite> invitations))
            {
                PendingInvitations = new ObservableCollection<Invite>(invitations);
                CurrentInvitation = PendingInvitations.First();
            }

            if (navigationParameters.TryGetValue(NavigationParametersConstants.RegistrationStatus, out string status))
            {
                // The status arrives as an enum member name, such as "CountryAvailable", and
                // Enum.Parse throws if the name is not a member of RegistrationStatus.
                _userRegistrationStatus = (RegistrationStatus)Enum.Parse(typeof(RegistrationStatus), status);
            }

            // These calls are used only for their out assignments; a missing key leaves the field
            // at its default, usually null, and that value is later forwarded as is.
            navigationParameters.TryGetValue(NavigationParametersConstants.AuditId, out _auditId);
            navigationParameters.TryGetValue(NavigationParametersConstants.Country, out _userCountry);
            navigationParameters.TryGetValue(NavigationParametersConstants.Countries, out _userChosenCountriesDuringRegistration);
            navigationParameters.TryGetValue(NavigationParametersConstants.RegistrationId, out _token);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Computed on every visit from the current user context, so it reflects the account
            // state after any earlier switch.
            _isInvitedAsAnAccountMember = string.IsNullOrWhiteSpace(UserContext.AccountId);

            // In the registration journey the invitations come only from InitializeAwareAsync
            // parameters, and no fetch or loader is shown.
            if (IsRegistrationJourney)
            {
                return;
            }

            ShowLoader();

            // A null result keeps the previous collection. An empty result replaces it with an
            // empty collection but leaves CurrentInvitation pointing at the previous invite.
            var invitations = await _invitationManager.GetInvitations(cancellationToken);

            if (invitations is not null)
            {
                PendingInvitations = new(invitations);
                if (invitations.Any())
                {
                    CurrentInvitation = PendingInvitations.FirstOrDefault();
                }
            }

            HideLoader();
        }

        public override void Destroy()
        {
            base.Destroy();
            _invitationManager.Destroy();
        }

        /// <summary>
        /// Enabled when not busy and either every invite has a non-default Status or the manager
        /// records an acceptance. For example, with two invites, one rejected and one untouched, it
        /// stays disabled unless InvitationAccepted is set. An empty collection passes because All
        /// is true for an empty sequence.
        /// </summary>
        bool CanCompleteProfileSetup()
        {
            if (IsBusy)
            {
                return false;
            }

            return _pendingInvitations is not null
                   && (_pendingInvitations.All(invite => invite.Status != default) || _invitationManager.InvitationAccepted);
        }

        async Task AcceptInvitation(object inviteObject)
        {
            if (inviteObject is not Invite invite)
            {
                return;
            }

            // Raised before the awaited call so bound controls re-check CanExecute while the
            // request is in progress.
            AcceptInvitationCommand.RaiseCanExecuteChanged();
            var (isSuccess, isLinkedAccountMismatch) = await _invitationManager.AcceptInvitation(
                                                                  invite,
                                                                  UserContext.AccountId,
                                                                  IsRegistrationJourney);

            if (isSuccess)
            {
                AnalyticsService.AccountInvitationAcceptedSuccessTelemetry(EntityType.Unknown);

                // When the accepted invite belongs to a different linked login, the session is
                // ended and the app restarts at the login welcome page. This path returns without
                // raising the later can-execute changes.
                if (isLinkedAccountMismatch)
                {
                    await _loginService.LogoutAsync();

                    await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();

                    return;
                }
            }

            // Re-queried after the manager call because statuses or InvitationAccepted may now
            // satisfy CanCompleteProfileSetup.
            CompleteProfileSetupCommand.RaiseCanExecuteChanged();
            AcceptInvitationCommand.RaiseCanExecuteChanged();
        }

        async Task CompleteProfileSetup()
        {
            // Passes on the registration data gathered in InitializeAwareAsync.
            // IsRegistrationJourney is always true for the next page, whatever this page received.
            var parameters = new NavigationParameters
            {
                { NavigationParametersConstants.RegistrationId, _token },
                { NavigationParametersConstants.Country, _userCountry },
                { NavigationParametersConstants.RegistrationStatus, _userRegistrationStatus },
                { NavigationParametersConstants.Countries, _userChosenCountriesDuringRegistration },
                { nameof(TokenResponse.ContactId), _invitationManager.ContactId },
                { nameof(TokenResponse.AccountId), _invitationManager.AccountId  },
                { NavigationParametersConstants.AuditId, _auditId },
                { nameof(IsRegistrationJourney), true }
            };

            // The manager's token is included only in the registration-token mode; otherwise the
            // destination has no Token entry from here.
            if (_invitationManager.UseRegistrationToken)
            {
                parameters.Add(nameof(TokenResponse.Token), _invitationManager.Token);
            }

            // If no invite was accepted and the status is not CountryAvailable, the user goes to
            // company account setup. If an invite was accepted, or the country is available, the
            // flow continues to payment or profile setup.
            if (!_invitationManager.InvitationAccepted
                && _userRegistrationStatus != RegistrationStatus.CountryAvailable)
            {
                await NavigationService.ReplaceMainPageWithNavigationPageAsync
                <ApplicationNavigationPageViewModel, SetupCompanyAccountPageViewModel>(parameters);
                return;
            }

            parameters.Add(NavigationParametersConstants.IsInvitationAccepted, _invitationManager.InvitationAccepted);
            parameters.Add(NavigationParametersConstants.IsInviteeAdmin, _invitationManager.InvitedAsAdmin);

            // The helper may overwrite Token and add PaymentMethodTypes on this same parameters
            // instance, so the destinations below see those changes.
            bool isLoggedIn = await NavigateToPaymentMethodsIfLoggedIn(parameters);

            // True only when the session refresh succeeded and payment methods were returned; a
            // null payment list falls through to the profile page.
            if (isLoggedIn)
            {
                await _addCardCoordinator.NavigateToAddCardPage(
                    parameters,
                    PaymentNavigationScenario.MainTabFlow,
                    true,
                    BillingAddressPageStatus.CountryNotSupported);
            }
            else
            {
                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, CompleteProfilePageViewModel>(parameters);
            }
        }

        async Task Skip()
        {
            await CompleteProfileSetup();
        }

        async Task Proceed()
        {
            if (IsRegistrationJourney)
            {
                await CompleteProfileSetup();
                return;
            }

            // Only a user without an account id switches into the accepted account. A failed
            // switch, or a user who already had an account, goes back instead.
            bool isAccepted = _isInvitedAsAnAccountMember;

            if (isAccepted)
            {
                isAccepted = await _invitationManager.SwitchAccount();
            }

            if (isAccepted)
            {
                // Not awaited, so Proceed finishes while the main tabbed page is being set.
                NavigationService.SetMainPageAsync<MainAuthorizedTabbedPageViewModel>().FireAndForgetSafeAsync();
            }
            else
            {
                await NavigationService.NavigateBackAsync();
            }
        }

        async Task RejectInvitation(object inviteObject)
        {
            if (inviteObject is not Invite invite)
            {
                return;
            }

            // Same pattern as AcceptInvitation: re-query before the request and again after it,
            // including the completion command.
            RejectInvitationCommand.RaiseCanExecuteChanged();

            bool success = await _invitationManager.RejectInvitation(invite, IsRegistrationJourney);

            if (success)
            {
                AnalyticsService.AccountInvitationRejectedSuccessTelemetry(EntityType.Unknown);
            }

            CompleteProfileSetupCommand.RaiseCanExecuteChanged();
            RejectInvitationCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Logs out only when a session exists, so the deep-link branches can call it whether or
        /// not the user is signed in.
        /// </summary>
        async Task LogoutIfLoggedIn()
        {
            if (_loginService.IsLoggedIn)
            {
                await _loginService.LogoutAsync();
            }
        }

        async Task NavigateToAccountLinkPage(string email)
        {
            var parameters = new NavigationParameters
            {
                { NavigationParametersConstants.IsAccountLinkInvitation, true },
                { NavigationParametersConstants.InviteeEmail, email }
            };

            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(parameters);
        }

        async Task NavigateToLoginPage(string email)
        {
            var parameters = new NavigationParameters
            {
                { NavigationParametersConstants.IsInvitationAccepted, true },
                { NavigationParametersConstants.EmailAddress, email },
                { NavigationParametersConstants.LoginType, LoginType.Credentials }
            };

            // Goes through the auth coordinator with this page type as the deep-link target, using
            // credential login and the invitee email that was passed in.
            await _authCoordinator.NavigateAuthenticatedDeeplink<PendingInvitationPageViewModel>(parameters, null);
        }

        async Task NavigateToLoginWelcomePage()
        {
            await NavigationService.ReplaceMainPageAsync<LoginWelcomePageViewModel>();
        }

        async Task<bool> NavigateToPaymentMethodsIfLoggedIn(NavigationParameters navigationParameters)
        {
            // A successful refresh is treated as proof of a live session before payment methods
            // are fetched.
            bool result = await IsUserLoggedInAsync();

            if (result)
            {
                var paymentMethods = await _invitationManager.GetPaymentMethods();

                if (_invitationManager.UseRegistrationToken)
                {
                    // Writes the token that IsUserLoggedInAsync may have just refreshed under the
                    // Token key, so the destination gets the newer value.
                    navigationParameters.Update(nameof(TokenResponse.Token), _invitationManager.Token);
                }

                if (paymentMethods is not null)
                {
                    navigationParameters.Add(NavigationParametersConstants.PaymentMethodTypes, paymentMethods);
                    return true;
                }
            }

            return false;
        }

        async Task<bool> IsUserLoggedInAsync()
        {
            // Registration-token mode refreshes through the registration service using the
            // manager's token and ids; otherwise the auth service refreshes the regular session.
            if (_invitationManager.UseRegistrationToken)
            {
                var result = await ProcessRequest(RefreshTokenAsync);

                if (result.IsSuccessful)
                {
                    // Stored back on the manager so later calls and forwarded parameters use the
                    // refreshed token.
                    _invitationManager.Token = result.Data.Token;
                    return true;
                }
                return false;
            }

            return await _authService.RefreshToken(true);
        }

        async Task<ResponseData<TokenResponse>> RefreshTokenAsync()
            => await _registrationRemoteService.RefreshToken(
                _invitationManager.Token,
                _invitationManager.AccountId,
                _invitationManager.ContactId);

        /// <summary>
        /// Returns true only when a signed-in user's invitee status is UserExists; every other
        /// outcome resolves to false after any navigation the status calls for.
        /// </summary>
        public Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationParametersConstants.DeeplinkUrl, out string deeplinkUrl) &&
                !deeplinkUrl.IsNullOrEmpty())
            {
                return PreloadAfterDeeplinkData(deeplinkUrl);
            }

            return Task.FromResult(false);
        }

        /// <summary>
        /// The flag marks the one nested call made for an Accepted status, which prevents a second
        /// logout and further nesting.
        /// </summary>
        async Task<bool> PreloadAfterDeeplinkData(string deeplinkUrl, bool isLoginInOnAutoLogin = false)
        {
            var inviteeStatus = await _invitationManager.GetInviteeStatus(deeplinkUrl);
            if (inviteeStatus is not null)
            {
                var accountLinkInviteeStatus = inviteeStatus.AccountLinkInviteeStatus;
                var email = inviteeStatus.InviteeEmail;
                // A signed-in user who already has a login needs no redirect, so this is the only
                // path that reports true.
                if (_loginService.IsLoggedIn && accountLinkInviteeStatus == AccountLinkInviteeStatus.UserExists)
                {
                    return true;
                }

                switch (accountLinkInviteeStatus)
                {
                    // On the first pass the user is logged out and the status is checked once more
                    // with the flag set; the nested result is discarded and false is returned.
                    case AccountLinkInviteeStatus.Accepted:
                        if (!isLoginInOnAutoLogin)
                        {
                            await LogoutIfLoggedIn();
                            await PreloadAfterDeeplinkData(deeplinkUrl, true);
                        }
                        break;
                    case AccountLinkInviteeStatus.NotProvided:
                        await LogoutIfLoggedIn();
                        await NavigateToAccountLinkPage(email);
                        break;
                    case AccountLinkInviteeStatus.UserExists:
                        // A signed-in user was already handled above, so this only sends
                        // signed-out users to credential login with their email filled in.
                        if (!_loginService.IsLoggedIn) await NavigateToLoginPage(email);
                        break;
                    // Both terminal statuses clear any session, reset to the login welcome page
                    // and then show an error toast with an empty title.
                    case AccountLinkInviteeStatus.AlreadyRejected:
                        await LogoutIfLoggedIn();
                        await NavigateToLoginWelcomePage();
                        ToastService.Error(string.Empty, Translator.YouHaveAlreadyRejectedToJoinTheAccount);
                        break;
                    case AccountLinkInviteeStatus.NoPendingInvitationFound:
                        await LogoutIfLoggedIn();
                        await NavigateToLoginWelcomePage();
                        ToastService.Error(string.Empty, Translator.WeCouldNotFindYourInvitationToJoinTheAccount);
                        break;
                    default:
                        break;
                }

                return false;
            }

            // Reached when the manager returns no status for the link; no navigation happens, only
            // the error toast.
            ToastService.Error(string.Empty, Translator.WeCouldNotFindYourInvitationToJoinTheAccount);

            return false;
        }
    }
}
