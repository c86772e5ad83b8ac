/*
 * Handles page initialization and the payment flow for the review-payment screen. On arrival it
 * saves or loads view-model state depending on the navigation mode. PopulateExchangeRate stores
 * the centre currencies in shared fields before recalculating amounts. PopulateInvoiceData and
 * GetPaymentInformation fill the invoice and payment-method data the page shows. PayCentreBalance
 * builds a centre payment from the selected centre and card, then hands the response to
 * PaymentDone. PaymentDone may ask the user to confirm, removes unconfirmed payment requests, and
 * navigates according to the final response code.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Services.Request;
using GalroNex.Pantheon.Diagnostics.Logging;
using GalroNex.Pantheon.Diagnostics.Logging.Options;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Transactions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    public sealed partial class ReviewPaymentPageViewModel : BaseViewModel, IDeepLinkAware
    {
        /// <inheritdoc />
        public override async Task InitializeAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken = default)
        {
        
            // The base initialization runs before any state is saved or loaded.
            await base.InitializeAsync(navigationParameters, cancellationToken);
            // Only Back and Push touch state; any other navigation mode skips both but still hides
            // the loader and sends analytics.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
                // Save and update ViewModel data state.
                await SaveState(navigationParameters);

           if(navigationParameters.NavigationMode == NavigationMode.Push)
                // Load ViewModel data state.
                await LoadState(navigationParameters, cancellationToken);

            HideLoader();
            // Analytics are queued on the main thread without being awaited, so initialization
            // does not wait for them.
            DeviceExtensions.InvokeOnMainThreadAndForget(SendViewAppearingAnalytics);
        }

        /// <summary>
        ///     Get Current Exchange Rate and Center Currency
        /// </summary>
        /// <param name="selectedCenterTransactions">the centre transactions selected by the user</param>
        private async Task PopulateExchangeRate(TransactionSummaryItemModel selectedCenterTransactions)
        {
            // Every centre number of the selection is sent, but only the first balance returned is
            // used below.
            var centreBalanceResponse = await _transactionsRequestService.GetCentreOnlineBalance(selectedCenterTransactions.TransactionSummary.CentreNumbers.ToArray());
            if (!centreBalanceResponse.IsSuccessful)
            {
                // On failure the currency fields keep their previous values and the payment
                // amounts are not recalculated.
                return;
            }

            // An empty result gives null here, which clears both currencies, sets
            // _hasLocalCurrency to false and sets CenterSelectedFetched to null, and
            // UpdatePaymentAmounts still runs.
            var centreBalance = centreBalanceResponse.Data.FirstOrDefault();
            _centreCurrency = centreBalance?.CentreCurrency;
            _localCentreCurrency = centreBalance?.LocalCentreCurrency;
            _hasLocalCurrency = _localCentreCurrency is not null;
            CenterSelectedFetched = centreBalance;

            await UpdatePaymentAmounts();
        }

        /// <summary>
        ///     set the original transactions selected by the card user pay in centre
        /// </summary>
        /// <param name="originSelected">the transactions id</param>
        /// <param name="cancellationToken">cancellation token, default value None</param>
        private async Task PopulateInvoiceData(IEnumerable<string> originSelected, CancellationToken cancellationToken = default)
        {
            var invoicesResponse = await _accountRequestService.GetInvoicesById(originSelected, cancellationToken);

            if (invoicesResponse.IsSuccessful)
            {
                // Both properties are set on the main thread; a failed response leaves the
                // previous invoice data in place.
                await DeviceExtensions.InvokeOnMainThreadAsync((() =>
                {
                    OpenInvoicedSelected = invoicesResponse.Data;
                    DataImpressionInvoiceSelected = DataImpressionPayment[EventCategory.OpenInvoice];
                    return Task.CompletedTask;
                }));
            }
        }

        /// <summary>
        ///     get the payment methods available to the user
        /// </summary>
        /// <param name="cancellationToken">cancellation token, default value None</param>
        private async Task GetPaymentInformation(CancellationToken cancellationToken = default)
        {
            // The call goes through ProcessRequest, and the null check below covers a null result
            // from it.
            var paymentMethodsResponse = await base.ProcessRequest(async () =>
            {
                return await _transactionsRequestService.GetPaymentMethods(PaymentGatewaysOptions.Default, cancellationToken);
            });

            if (paymentMethodsResponse is not null && paymentMethodsResponse.IsSuccessful)
            {
                // An empty list keeps any earlier _paymentMethods, and PropertyChanged for
                // PaymentMethodNotSelected is raised only when the list is replaced.
                if (paymentMethodsResponse.Data.Any())
                {
                    _paymentMethods = paymentMethodsResponse.Data;
                    OnPropertyChanged(nameof(PaymentMethodNotSelected));
                }
            }
        }

        /// <summary>
        ///     pay the balance of the selected centre with the selected payment card
        /// </summary>
        /// <param name="financialAccountId">the financial account of the user</param>
        private async Task<PaymentResponseCode> PayCentreBalance(int financialAccountId)
        {
            // PaymentMethod.Id must hold an integer string, because int.Parse throws on anything
            // else.
            var payInCentreRequest = new PayCentreBalanceRequest
            {
                CentreNumber = SelectedCenterOrTransactions.CentreTransactionsCenterNumber,
                PaymentCardId = int.Parse(PaymentMethod.Id),
                FinancialAccountId = financialAccountId
            };

            var paymentResult = await base.ProcessRequest(async () =>
            {
                return await _transactionsRequestService.PayCentreBalanceOrSingleTransaction(payInCentreRequest);
            });

            // The returned code is the one PaymentDone decides, after any confirmation and
            // navigation.
            return await PaymentDone(paymentResult);
        }

        /// <summary>
        ///     validate if the payment has been confirm by the user
        /// </summary>
        /// <param name="paymentResult">Payment Response data</param>
        /// <param name="amountsCenter">Values amounts getting from 3ds</param>
        private async Task<PaymentResponseCode> PaymentDone(ResponseData<IEnumerable<PaymentResponse>> paymentResult, IEnumerable<int> amountsCenter = default)
        {
            if (!paymentResult.IsSuccessful)
            {
                return PaymentResponseCode.Failed;
            }

            // Only the first response with Valid status is considered; if there is none, the
            // payment counts as failed.
            var paymentResponse = paymentResult.Data.FirstOrDefault(response => response.Status == TransactionStatus.Valid);
            if (paymentResponse is null)
            {
                return PaymentResponseCode.Failed;
            }

            PaymentResponseCode paymentResponseCode;
            // A confirmation URL means the user must confirm before approval; without one, the
            // server's response code is used as it stands.
            if (!string.IsNullOrWhiteSpace(paymentResponse.ConfirmationUrl))
            {
                bool? IsConfirmed = await ConfirmPayment(paymentResponse.ConfirmationUrl);

                var paymentValidationCode = await ValidateResponsePaymentDone(paymentResponse, IsConfirmed);

                // A null confirmation reads as false here, so a dismissed confirmation or any
                // validation code takes this branch.
                if (!IsConfirmed.GetValueOrDefault() || paymentValidationCode is not null)
                {
                    // The pending payment request is deleted only when it has a positive id; a
                    // null or zero id skips the deletion, but the code is still returned.
                    if ((paymentResponse.PaymentRequestId.HasValue) && (paymentResponse.PaymentRequestId.Value > 0))
                    {
                        await base.ProcessRequest(async () =>
                        {
                            var request = new DeletePaymentRequest
                            {
                                PaymentRequestId = paymentResponse.PaymentRequestId.Value
                            };
                           
                            return await _ePayRequestService.DeletePayment(request);                          
                        }, null, false);
                    }
                    
                    // This branch returns without navigating, unlike the paths below.
                    return SelectPaymentCode(IsConfirmed, paymentValidationCode);
                }

                // Confirmed with no validation code is the only way this path becomes Approved.
                paymentResponseCode = PaymentResponseCode.Approved;
            }
            else
            {
                paymentResponseCode = paymentResponse.ResponseCode;
            }

            // Approved shows the popup with amountsCenter and then navigates back with the same
            // parameters object it was given; any other code goes to the complete screen instead.
            if (paymentResponseCode == PaymentResponseCode.Approved)
            {
                NavigationParameters navigationParams = new();
                await ShowNavigationPopUp(amountsCenter, navigationParams);
                await NavigationService.NavigateBackAsync(navigationParams);
            }
            else
            {
                await NavigateToCompleteScreen();
            }

            return paymentResponseCode;
        }
    }
}
