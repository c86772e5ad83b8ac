/*
 * Backs the add-payment-method onboarding step, which shows a step counter and offers a skip. On
 * initialization it reads navigation parameters that decide whether this is the registration
 * journey and whether the counter stays at 3 of 3 or drops to 2 of 2. Skip goes to the
 * registration-completed page, passing the email, during the registration journey, and to the main
 * authorized tabbed page otherwise.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Permissions;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.OnBoarding
{
    public class AddPaymentMethodPageViewModel : BaseViewModel, IInitializeAwareAsync, IOnNavigatedToAwareAsync
    {
        private readonly INavigationService _navigationService;

        /// <summary>
        /// These start at 3 of 3, and UpdateStepper can only lower both to 2.
        /// </summary>
        private string _currentStep = "3";
        private string _totalSteps = "3";
        /// <summary>
        /// This stays true unless navigation explicitly passes IsRegistrationJourney.
        /// </summary>
        private bool _isRegistrationJourney = true;

        private bool _invitationAccepted;
        private bool _invitedAsAdmin;
        private string _email;
        private RegistrationStatus _accountStatus;

        public AddPaymentMethodPageViewModel(IBaseService baseService) : base(baseService)
        {
            _navigationService = baseService.NavigationService;

            SkipCommand = new AsyncCommand(ExecuteSkipCommand);
        }

        public IAsyncCommand SkipCommand { get; }

        public string CurrentStep
        {
            get => _currentStep;
            set => SetProperty(ref _currentStep, value);
        }

        public string TotalSteps
        {
            get => _totalSteps;
            set => SetProperty(ref _totalSteps, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            navigationParameters.TryGetValue("InvitationAccepted", out _invitationAccepted);
            navigationParameters.TryGetValue("InvitedAsAdmin", out _invitedAsAdmin);
            navigationParameters.TryGetValue("Email", out _email);
            navigationParameters.TryGetValue("Status", out _accountStatus);

            // The field is overwritten only when the key is present, so a missing key keeps the
            // default of true.
            if(navigationParameters.TryGetValue("IsRegistrationJourney", out bool isRegistrationJourney))
            {
                _isRegistrationJourney = isRegistrationJourney;
            }

            UpdateStepper();
            await Task.CompletedTask;
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            await Task.CompletedTask;
        }

        private void UpdateStepper()
        {
            // This reduces to: not the registration journey, or an accepted admin invitation, or
            // status Completed. For example, an accepted admin invitation with an incomplete
            // status gives 2 of 2, while an uninvited user with an incomplete status in the
            // registration journey keeps 3 of 3.
            if(!((!_invitationAccepted || !_invitedAsAdmin) && _accountStatus != RegistrationStatus.Completed) || !_isRegistrationJourney)
            {
                CurrentStep = "2";
                TotalSteps = "2";
            }
        }

        private async Task ExecuteSkipCommand()
        {
            if (_isRegistrationJourney)
            {
                // Only the email is forwarded; the invitation flags and status are not passed on.
                var parameters = new NavigationParameters
                {
                    ["Email"] = _email
                };

                await _navigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, RegistrationCompletedPageViewModel>(parameters);
            }
            else
            {
                // Outside the registration journey, skipping goes straight to the authorized main
                // page with no parameters.
                await _navigationService.ReplaceMainPageAsync<Main.MainAuthorizedTabbedPageViewModel>();
            }
        }
    }
}
