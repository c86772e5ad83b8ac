/*
 * Shows the page that follows a finished registration and lets the user continue or buy a
 * membership. On navigation it reads the member id, registration token and resume flag from the
 * parameters, refreshes the bound button text and then loads membership plans. A non-empty
 * registration token switches the page to its token path: login goes to the login welcome page,
 * and upgrade opens the membership page authenticated with that token. Without a token, both
 * commands hand off to the auth coordinator's user flow instead. The busy state gates only the
 * login command.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Products;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
	public sealed class RegistrationCompletedPageViewModel : BaseViewModel
	{
        private readonly IRegistrationRemoteService _registrationRemoteService;
        private readonly IAuthCoordinator _authCoordinator;
        private readonly IAuthService _authService;
        private readonly ITranslationManager _translationManager;

        private ObservableRangeCollection<ProductPlan> _productPlans;
        private string _memberId;
        /// <summary>
        /// A non-empty value selects the token path in both commands and in the button text, and is
        /// forwarded through CreateParameters.
        /// </summary>
        private string _registrationToken;
        private bool _isResume;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _loginCommand;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<ProductPlan> _upgradeMembershipCommand;

        public RegistrationCompletedPageViewModel(IBaseService baseService,
            IRegistrationRemoteService registrationRemoteService,
            IAuthCoordinator authCoordinator,
            IAuthService authService, 
            ITranslationManager translationManager) : base(baseService)
        {
            _registrationRemoteService = registrationRemoteService;
            _authCoordinator = authCoordinator;
            _authService = authService;
            _translationManager = translationManager;

            // The can-execute check reads IsBusy, which OnIsBusyChanged re-raises, so login is
            // disabled while any Busy() scope is open.
            _loginCommand = new CustomAsyncCommand(HandleLoginCommandExecutedAsync, CanExecuteLoginCommandExecuted);
            _upgradeMembershipCommand = new CustomAsyncCommand<ProductPlan>(HandleUpgradeMembershipCommandExecutedAsync);
        }

        #region Properties

        public IAsyncCommand LoginCommand => _loginCommand;
        public IAsyncCommand<ProductPlan> UpgradeMembershipCommand => _upgradeMembershipCommand;
        public bool CanExecuteLoginCommand => !IsBusy;

        public bool UseRegistrationToken => !string.IsNullOrEmpty(_registrationToken);

        public ObservableRangeCollection<ProductPlan> ProductPlans
        {
            get => _productPlans;
            set => SetProperty(ref _productPlans, value);
        }

        /// <summary>
        /// The result depends on a plain field rather than a SetProperty-backed property, so
        /// OnNavigatedToAsync must raise its change notification by hand.
        /// </summary>
        public string NextButtonText => Translator[UseRegistrationToken ? Translations.TextLogIn : Translations.TextDone].ToUpper();
        #endregion

        #region Overrides
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // A missing key leaves the field's earlier value in place, so navigating here again
            // without it keeps stale data.
            if (navigationParameters.TryGetValue<string>(NavigationConstants.UserId, out var memberId))
            {
                _memberId = memberId;
            }

            if (navigationParameters.TryGetValue<string>(NavigationConstants.RegistrationToken, out var registrationToken))
            {
                _registrationToken = registrationToken;
            }

            if (navigationParameters.TryGetValue<bool>(NavigationConstants.IsResume, out var isResume))
            {
                _isResume = isResume;
            }

            // These fields were written directly, bypassing SetProperty, so bindings learn of the
            // new values only through these calls.
            OnPropertyChanged(nameof(NextButtonText));
            OnPropertyChanged(nameof(UseRegistrationToken));

            // Runs after the token is read because LoadDataAsync picks which token to send based
            // on it.
            await LoadDataAsync();
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            LoginCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region Private
        private async Task HandleLoginCommandExecutedAsync()
        {
			using (Busy())
			{
                // Precedence is token first, then resume only when a saved flow state exists,
                // otherwise refresh translations and show the main tabbed page.
                if (UseRegistrationToken)
                {
                    await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(CreateParameters());
                }
                else if (_isResume && _authCoordinator.UserFlowState != null)
                {
                    _authCoordinator.ResumeUserFlow(_authCoordinator.UserFlowState);
                }
                else
                {
                    // The continuation is scheduled on the captured synchronization context so
                    // that navigation runs on the UI context.
                    await _translationManager.UpdateTranslationsFromPreferences()
                                             .ContinueWith(HandleTranslationResult, TaskScheduler.FromCurrentSynchronizationContext());
                }
            }
        }

        private async Task HandleUpgradeMembershipCommandExecutedAsync(ProductPlan productPlan)
        {
            using (Busy())
            {
                var parameters = new NavigationParameters { [NavigationConstants.ProductPlan] = productPlan };

                if (UseRegistrationToken)
                {
                    // With a token, the membership page opens through the coordinator with the
                    // plan, the upgrade parameters and this page's own type.
                    await _authCoordinator.NavigateAuthenticated<AddMembershipPageViewModel>(parameters, CreateParameters(), new[] { GetType() });
                }
                else
                {
                    // Without a token, a new flow state is resumed that selects the Search tab and
                    // pushes the membership page with the plan, marked to initialize.
                    _authCoordinator.ResumeUserFlow(new UserFlowState
                    {
                        TabIndex = GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Search,
                        NavigationSegments = new List<NavigationSegment>
						{
							new NavigationSegment
							{
								Model = typeof(AddMembershipPageViewModel),
								NavigationParameters = parameters,
								ShouldInitialize = true
							}
						}
                    });
                }
            }
        }

        /// <summary>
        /// Marks the navigation as a membership upgrade and carries the registration token, which
        /// may be null.
        /// </summary>
        private NavigationParameters CreateParameters()
        {
            return new NavigationParameters
            {
                [NavigationConstants.IsUpgradeMembership] = true,
                [NavigationConstants.RegistrationToken] = _registrationToken
            };
        }

        private async Task LoadDataAsync()
        {
            ShowLoader();
            // For example, a user who arrived with no token is queried with the auth service's
            // current token instead.
            var registrationToken = UseRegistrationToken ? _registrationToken : _authService.Token;
            //Get product plans of type Membership only.
            var response = await _registrationRemoteService.GetRegistrationProductPlans(registrationToken, ProductType.Membership);
            // ProductPlans is replaced only on a successful response with at least one plan; a
            // null Data compares as null, not false, so the previous collection is kept.
            if (response.IsSuccessful && response.Data?.Plans.IsNullOrEmpty() == false)
            {
                ProductPlans = new ObservableRangeCollection<ProductPlan>(response.Data.Plans);
            }
            HideLoader();
        }

        private bool CanExecuteLoginCommandExecuted()
        {
            return CanExecuteLoginCommand;
        }

        private async Task HandleTranslationResult(Task<bool> translationTask)
        {
            // The bool result of the translation task is not inspected, so the tabbed page
            // replaces the main page whether or not the update succeeded.
            await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
        }
        #endregion
    }
}
