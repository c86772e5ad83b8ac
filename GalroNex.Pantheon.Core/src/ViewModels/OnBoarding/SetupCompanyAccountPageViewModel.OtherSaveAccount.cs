/*
 * Saves a newly entered company account during onboarding and decides which page the user sees
 * next. SaveAccountAsync shows a loader and passes the account to one of four journey-specific
 * save methods. The velocity save adds the account under the velocity scheme and switches to the
 * new contact. It then checks whether card payment is available and whether the user consents, and
 * goes either to the add-card page or to the main tabbed page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Models.View.Forms;
using GalroNex.Pantheon.Core.Models.View.ListItems;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Utils;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels.Popup;
using GalroNex.Pantheon.Models.Data.Responses;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed partial class SetupCompanyAccountPageViewModel : BaseCompanyDetailsViewModel
    {
        /// <summary>
        /// Returns true only when the fetch succeeds and the returned types include CreditCard. The
        /// promotion list is used only when the promotion journey flag is set and a promotion code
        /// is applied; otherwise the general list is used.
        /// </summary>
        private async Task<bool> IsCardPaymentMethodAvailableAsync(NavigationParameters navigationParameters)
        {
            var paymentMethodsResult = IsPromotionWithPaymentCardsJourney && IsPromotionCodeApplied()
                ? await ProcessRequest(GetPromotionPaymentMethodTypes)
                : await ProcessRequest(GetPaymentMethodTypes);

            if (paymentMethodsResult.IsSuccessful && paymentMethodsResult.Data.Contains(PaymentMethodType.CreditCard))
            {
                // The null-conditional lets callers that only need the yes/no answer pass null, as
                // SaveVelocityAccountDetailsAsync does.
                navigationParameters?.Add(ParameterKeys.PaymentMethodTypes, paymentMethodsResult.Data);
                return true;
            }

            return false;
        }

        private async Task<bool> ConfirmVelocityConsentAsync(INavigationParameters navigationParameters)
        {
            var isMembershipOrVoJourney = IsVOJourney || IsMembershipJourney;
            // On VO or membership journeys, a true result from the leave-confirmation popup ends
            // the flow with false, and the consent prompt is skipped. In every other case the
            // consent result decides.
            if (isMembershipOrVoJourney && await ShowLeaveConfirmationPopupAsync(navigationParameters, SelectedCountry))
            {
                return false;
            }

            return await ShowVelocityConsentAsync(navigationParameters);
        }

        private async Task SaveAccountAsync(GalroNex.Pantheon.Models.Models.Accounts.Account account)
        {
            ShowLoader();

            // The finally block hides the loader even when a save throws, and the exception still
            // reaches the caller.
            try
            {
                // The branches are checked in order, so if several flags are set the promotion
                // journey comes before booking, and booking comes before VO or membership.
                if (IsPromotionWithPaymentCardsJourney)
                {
                    await CreateAndLinkProAccountAsync(account);
                }
                else if (IsBookingJourney)
                {
                    await SaveBookingJourneyCompanyAsync(account);
                }
                else if (IsVOJourney || IsMembershipJourney)
                {
                    await SaveAccountProfileAfterSignUpAsync(account);
                }
                else
                {
                    await SaveAccountProfileAfterWelcomePageAsync(account);
                }
            }
            finally
            {
                HideLoader();
            }
        }

        private async Task SaveVelocityAccountDetailsAsync(GalroNex.Pantheon.Models.Models.Accounts.Account account)
        {
            var result =
                await ProcessRequest(() => AccountService.AddAccount(account, ApplicationService.GetVelocityScheme()));

            // A failed request or null data does nothing here: no telemetry, no account switch and
            // no navigation.
            if (result.IsSuccessful && result.Data != null)
            {
                AnalyticsService.CompanyAddedSuccessTelemetry(result.Data.AccountId, account.Name, account.BillingAddress.CountryIsoCode);

                // The switch runs before the payment-method lookup and the summary fetch below.
                await AccountService.SwitchAccount(result.Data.ContactId);

                // Because && short-circuits, the consent popup appears only when credit card
                // payment is available. If either check is false, the user goes to the main page
                // instead.
                var velocityMember = await IsCardPaymentMethodAvailableAsync(null) && await ShowVelocityConsentPopupAsync();
                if (velocityMember)
                {
                    var navigationParameters = new NavigationParameters
                    {
                        { ParameterKeys.AccountId, result.Data.AccountId },
                        { ParameterKeys.ContactId, result.Data.ContactId },
                        { ParameterKeys.IsSingleSignUpForm, IsBookingJourney },
                        { ParameterKeys.IsPromotionWithPaymentCardsJourney, IsPromotionWithPaymentCardsJourney }
                    };

                    // The centre number is added only when personal payment cards are disabled and
                    // the summary request succeeds. A missing PrimaryFinancialAccount passes null
                    // as the value.
                    if (!AppConfigurationService.UiConfiguration.IsPersonalPaymentCardsEnabled)
                    {
                        var accountResult = await ProcessRequest(() => AccountService.GetMemberAccountSummary(false));
                        if (accountResult.IsSuccessful && accountResult.Data != null)
                        {
                            navigationParameters.Add(ParameterKeys.CentreNumber, accountResult.Data.PrimaryFinancialAccount?.CentreNumber);
                        }
                    }

                    await NavigationService.NavigateToAddCardPage(navigationParameters, scenario: PaymentNavigationScenario.SignUp);
                }
                else
                {
                    // Replacing the main page, rather than pushing a page, puts the authorized
                    // tabs in place of the onboarding pages.
                    await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
                }
            }
        }
    }
}
