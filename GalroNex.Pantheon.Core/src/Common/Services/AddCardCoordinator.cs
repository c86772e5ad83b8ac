/*
 * Decides whether adding a payment card must go through the billing-address page, then navigates
 * either there or straight to the card-entry page. NavigateToAddCardPage accepts a status from the
 * caller, or works one out through IsBillingAddressPageRequired when it is InProgress. That method
 * reads scenario flags and ids from the navigation parameters and calls GetAvailableCardsInfo. The
 * helper asks the registration service when a signup token is present and the account payment
 * service otherwise. Any failed or empty reply becomes Skip.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Services
{
    using NavigationConstants = GalroNex.Pantheon.Core.ViewModels.NavigationConstants;

    public sealed class AddCardCoordinator : IAddCardCoordinator
    {
        private readonly INavigationService _navigationService;
        private readonly IRegistrationPaymentRemoteService _registrationPaymentApi;
        private readonly IPaymentRemoteService _paymentApi;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        public AddCardCoordinator(
            INavigationService navigationService,
            IRegistrationPaymentRemoteService registrationPaymentApi,
            IPaymentRemoteService paymentApi,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
        {
            _navigationService = navigationService;
            _registrationPaymentApi = registrationPaymentApi;
            _paymentApi = paymentApi;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
        }

        /// <summary>
        /// Maps the navigation scenario to a page status, making at most one remote call per
        /// scenario.
        /// </summary>
        private async Task<BillingAddressPageStatus> IsBillingAddressPageRequired(
            NavigationParameters parameters,
            PaymentNavigationScenario scenario)
        {
            switch (scenario)
            {
                case PaymentNavigationScenario.RegistrationAddCard:
                {
                    // The signup token comes from the parameters, not from the account id.
                    parameters.TryGetValue(NavigationConstants.SignupToken, out string token);

                    // Here default is a null account id. If the token turns out empty,
                    // GetAvailableCardsInfo queries the account payment service with that null id.
                    var billingAddressPageStatus = await GetAvailableCardsInfo(default, token);

                    return billingAddressPageStatus;
                }
                case PaymentNavigationScenario.AccountOverviewAddCard:
                case PaymentNavigationScenario.PaymentScheduleAddCard:
                case PaymentNavigationScenario.PaymentsHistoryAddCard:
                case PaymentNavigationScenario.RequestPaymentAddCard:
                case PaymentNavigationScenario.DashboardAddCard:
                case PaymentNavigationScenario.ManagePaymentsAddCard:
                {
                    parameters.TryGetValue(NavigationConstants.InitiateAdditionScenario, out bool isInitiateAdditionScenario);
                    parameters.TryGetValue(NavigationConstants.ReactivationScenario, out bool isReactivationScenario);
                    parameters.TryGetValue(NavigationConstants.LeakedAccPopupReplaceCard, out bool isLeakedAccPopupReplaceCardScenario);
                    parameters.TryGetValue(NavigationConstants.AddCardDebitOnlyScenario, out bool isAddCardDebitOnlyScenario);
                    parameters.TryGetValue(NavigationConstants.PaymentAccountId, out int paymentAccountId);

                    // Setting any one of the four flags is enough to count as a reactivation-style
                    // flow.
                    var reactivationScenario =
                        isInitiateAdditionScenario || isReactivationScenario || isLeakedAccPopupReplaceCardScenario || isAddCardDebitOnlyScenario;

                    // The value read is the personal-payment-cards setting, whatever the local
                    // name suggests.
                    var isChildCard = _uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled;

                    // The account id is sent when a reactivation-style flag is set or personal
                    // cards are disabled, and null otherwise. For example, no flags with personal
                    // cards enabled sends null, while personal cards disabled sends the
                    // paymentAccountId read above.
                    var availablePaymentCardResult = await GetAvailableCardsInfo(reactivationScenario || !isChildCard ? paymentAccountId : (int?)null);

                    return availablePaymentCardResult;
                }
                // Scenarios not listed, including None, skip the billing-address page without any
                // remote call.
                default:
                    return BillingAddressPageStatus.Skip;
            }
        }

        /// <summary>
        /// Navigates to the 'Add new payment card' page either in signup process or account payment page
        /// </summary>
        public async Task NavigateToAddCardPage(
            NavigationParameters navigationParameters,
            PaymentNavigationScenario paymentNavigationScenario = PaymentNavigationScenario.None,
            bool replaceMainPage = false,
            BillingAddressPageStatus billingAddressPageStatus = BillingAddressPageStatus.InProgress)
        {
            // InProgress means the status is not known yet, so a caller that already has a status
            // avoids the remote lookup.
            if (billingAddressPageStatus == BillingAddressPageStatus.InProgress)
            {
                billingAddressPageStatus = await IsBillingAddressPageRequired(
                    navigationParameters,
                    paymentNavigationScenario);
            }

            // Registration always shows the billing-address page, even when the status is Skip.
            if (billingAddressPageStatus == BillingAddressPageStatus.Required ||
                paymentNavigationScenario == PaymentNavigationScenario.RegistrationAddCard)
            {
                // Only registration can reach this point with Skip. The page then receives
                // CardTypeRequired instead of asking for an address.
                if (billingAddressPageStatus == BillingAddressPageStatus.Skip)
                {
                    navigationParameters.Add(NavigationConstants.CardTypeRequired, true);
                }

                // Replacing the main page wraps the target in an
                // ApplicationNavigationPageViewModel navigation page instead of pushing onto the
                // current stack.
                if (replaceMainPage)
                {
                    await _navigationService.ReplaceMainPageWithNavigationPageAsync<
                        ApplicationNavigationPageViewModel,
                        AddCardBillingAddressPageViewModel>(navigationParameters);
                }
                else
                {
                    await _navigationService.NavigateAsync<AddCardBillingAddressPageViewModel>(navigationParameters);
                }
            }
            else
            {
                // Non-registration flows with Skip go directly to the card-entry page, with the
                // same choice between replacing and pushing.
                if (replaceMainPage)
                {
                    await _navigationService.ReplaceMainPageWithNavigationPageAsync<
                       ApplicationNavigationPageViewModel,
                       AddCreditDebitCardPageViewModel>(navigationParameters);
                }
                else
                {
                    await _navigationService.NavigateAsync<AddCreditDebitCardPageViewModel>(navigationParameters);
                }
            }
        }

        private async Task<BillingAddressPageStatus> GetAvailableCardsInfo(
            int? paymentAccountId,
            string signupToken = default)
        {
            // A null or empty token selects the account payment service with the possibly null
            // account id.
            var result = signupToken.IsNullOrEmpty()
               ? await _paymentApi.GetAvailableCardTypes(paymentAccountId)
               : await _registrationPaymentApi.GetAvailableCardTypes(signupToken);

            // Required is returned only when the call succeeded, returned data, and that data asks
            // for billing address info. Every other outcome, including a failed call, gives Skip.
            var billingAddressPageStatus =
                result.IsSuccessful && result.Data is not null && result.Data.IsBillingAddressInfoRequired
                    ? BillingAddressPageStatus.Required
                    : BillingAddressPageStatus.Skip;

            return billingAddressPageStatus;
        }
    }
}
