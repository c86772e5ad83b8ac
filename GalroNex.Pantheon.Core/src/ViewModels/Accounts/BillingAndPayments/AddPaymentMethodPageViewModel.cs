/*
 * Drives a page where the user chooses between adding a payment card and setting up direct debit.
 * InitializeAwareAsync reads the supported method types, a value under the billing-address-status
 * key, a from-my-account flag and a parent page type from the navigation parameters. It then
 * refreshes the two availability flags. The card command hands the stored value and flag to the
 * add-card coordinator. The direct-debit command forwards the parent page and picks its target
 * page from remote UI configuration. The commands only carry those values once initialization has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    public sealed class AddPaymentMethodPageViewModel : BaseViewModel
    {
        private readonly IAddCardCoordinator _addCardCoordinator;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        private IList<PaymentMethodType> _supportedPaymentMethodTypes;

        private bool _isFromMyAccount;
        private Type _parentPage;
        private string _plaidToken;

        public AddPaymentMethodPageViewModel(IBaseService baseService, IAddCardCoordinator addCardCoordinator, IUiConfigurationRemoteService uiConfigurationRemoteService) : base(baseService)
        {
            _addCardCoordinator = addCardCoordinator;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
            AddCreditDebitCardCommand = new CustomAsyncCommand(AddCreditDebitCardCommandExecuted);
            SetupDirectDebitCommand = new CustomAsyncCommand(SetupDirectDebitCommandExecuted);
        }

        public IAsyncCommand AddCreditDebitCardCommand { get; }
        public IAsyncCommand SetupDirectDebitCommand { get; }

        #region -- AddPaymentMethodCardTypeSelectionComponent Properties --

        /// <summary>
        /// If no supported list was passed, both flags are false and neither option is available.
        /// </summary>
        public bool IsCreditCardMethodAvailable => _supportedPaymentMethodTypes?.Contains(PaymentMethodType.PaymentCard) is true;
        public bool IsDirectDebitMethodAvailable => _supportedPaymentMethodTypes?.Contains(PaymentMethodType.DirectDebit) is true;

        #endregion

        #region -- Overrides --

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            navigationParameters.TryGetValue(ViewModelParametersKeys.SupportedPaymentMethods, out _supportedPaymentMethodTypes);
            // The value read under BillingAddressPageStatus lands in _plaidToken and is sent back
            // under the same key when the card flow starts.
            navigationParameters.TryGetValue(ViewModelParametersKeys.BillingAddressPageStatus, out _plaidToken);
            navigationParameters.TryGetValue(ViewModelParametersKeys.IsFromMyAccount, out _isFromMyAccount);
            navigationParameters.TryGetValue(ViewModelParametersKeys.ParentPage, out _parentPage);

            // Both availability properties are computed from the list and raise no notification
            // themselves. Bindings read before initialization would keep showing false without
            // these explicit calls.
            OnPropertyChanged(nameof(IsCreditCardMethodAvailable));
            OnPropertyChanged(nameof(IsDirectDebitMethodAvailable));
        }

        #endregion

        #region -- Private helpers --

        private async Task AddCreditDebitCardCommandExecuted()
        {
            // The card flow always turns on different-card visibility and the save-address
            // checkbox. The status value and my-account flag pass through unchanged.
            var navigationParameters = new NavigationParameters
            {
                [ViewModelParametersKeys.BillingAddressPageStatus] = _plaidToken,
                [ViewModelParametersKeys.AddingDifferentCardVisibility] = true,
                [ViewModelParametersKeys.IsFromMyAccount] = _isFromMyAccount,
                [ViewModelParametersKeys.ShowSaveAddressCheckBox] = true
            };

            await _addCardCoordinator.NavigateToAddCardPage(navigationParameters);
        }

        private async Task SetupDirectDebitCommandExecuted()
        {
            // Only the parent page is forwarded, whichever direct-debit route is taken.
            var navigationParameters = new NavigationParameters
            {
                [ViewModelParametersKeys.ParentPage] = _parentPage
            };

            // A missing configuration and a false flag both fall through to the direct-debit setup
            // page. Only an explicit true routes to centre selection first.
            if (_uiConfigurationRemoteService.UiConfiguration?.IsPersonalPaymentCardsEnabled is true)
            {
                await NavigationService.NavigateAsync<CentreSelectionPageViewModel>(navigationParameters);
            }
            else
            {
                await NavigationService.NavigateAsync<SetupDirectDebitPageViewModel>(navigationParameters);
            }
        }

        #endregion
    }
}
