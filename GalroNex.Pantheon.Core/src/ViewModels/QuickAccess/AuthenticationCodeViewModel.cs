/*
 * Shows a one-time access code to users entitled to internet access, and otherwise offers a way to
 * add a payment method. Each arrival, by navigation or by tab switch, first asks the benefits
 * service for the entitlement; if entitled, it opens the fetch gate and loads a code from the OTP
 * service, and if not, it loads and caches payment methods. The view's countdown raises
 * CodeThresholdCommand to prefetch the next code and CodeExpiredCommand to swap that code in or
 * fetch a new one. Leaving the page, app sleep and switching tabs away stop the visible countdown
 * on the main thread.
 */
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Security;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Resources;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    public class AuthenticationCodeViewModel : BaseViewModel, ITabSwitchedToAware, ITabSwitchedFromAware
    {
        private readonly IOtpRemoteService _otpRemoteService;
        private readonly IClipboardService _clipboardService;
        private readonly IBenefitsRemoteService _benefitsRemoteService;
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly IAddCardCoordinator _addCardCoordinator;
        private readonly IPageTracker _pageTracker;

        /// <summary>
        /// _isCountDownActive backs IsCountDownStarted, the countdown the view shows.
        /// _countDownIsActive is the internal gate for fetching: arrival sets it to true, and only
        /// OnSwitchedFrom sets it to false.
        /// </summary>
        private bool _isCountDownActive, _countDownIsActive;
        private string _authenticationCode;
        /// <summary>
        /// Holds the latest GetOtp result, which after a threshold prefetch can carry a newer
        /// password than the one in OtpCode.
        /// </summary>
        private OneTimePasswordResponse _envoyOneTimePasswordResponse;
        private bool _isForceLoading;
        private bool _isEntitleToInternet;
        /// <summary>
        /// Once set to a non-null list it is never reset here, so later arrivals reuse it without a
        /// request.
        /// </summary>
        private List<PaymentMethodType> _availablePaymentMethods;        

        public AuthenticationCodeViewModel
            (IBaseService baseService,
            IOtpRemoteService otpRemoteService,
            IClipboardService clipboardService,
            IBenefitsRemoteService benefitsRemoteService,
            IPaymentRemoteService paymentRemoteService,
            IAddCardCoordinator addCardCoordinator,
            IPageTracker pageTracker) : base(baseService)
        {
            _otpRemoteService = otpRemoteService;
            _clipboardService = clipboardService;
            _benefitsRemoteService = benefitsRemoteService;
            _paymentRemoteService = paymentRemoteService;
            _addCardCoordinator = addCardCoordinator;
            _pageTracker = pageTracker;

            CodeExpiredCommand = new CustomAsyncCommand(() => CodeExpiredCommandHandlerAsync());
            CodeThresholdCommand = new CustomAsyncCommand(() => CodeThresholdCommandHandlerAsync());
            CopyCommand = new CustomAsyncCommand(() => CopyCommandHandlerAsync());
            AddPaymentMethodCommand = new CustomAsyncCommand(async () =>
            {
                // When the cached list has entries, the user picks from those methods; otherwise
                // the add-card flow is opened directly for the BuyOTP scenario.
                if (!_availablePaymentMethods.IsNullOrEmpty())
                {
                    // The type of the current page's binding context is passed, not the instance.
                    var viewModel = _pageTracker.CurrentPage.BindingContext.GetType();

                    var navigationParameters = new NavigationParameters
                    {
                        [NavigationConstants.AvailablePaymentMethods] = _availablePaymentMethods,
                        [NavigationConstants.CurrentViewModel] = viewModel
                    };

                    await NavigationService.NavigateAsync<AddPaymentMethodPageViewModel>(navigationParameters);
                    return;
                }

                var request = new NavigationParameters()
                {
                    [NavigationConstants.ShouldNavigateToBillingAddressAndCompletePurchase] = true,
                    [NavigationConstants.IsNewCardRequest] = true
                };

                await _addCardCoordinator.NavigateToAddCardPage
                (request, PaymentNavigationScenario.BuyOTP);
            });
        }

        public IAsyncCommand CodeExpiredCommand { get; }

        public IAsyncCommand CodeThresholdCommand { get; }

        public IAsyncCommand CopyCommand { get; }

        public IAsyncCommand AddPaymentMethodCommand { get; }

        /// <summary>
        /// Computed from three inputs, so each of their setters raises its change. For example,
        /// entitled with an empty code gives true; not entitled with ForceLoading false gives
        /// false.
        /// </summary>
        public bool ShowLoading => (IsEntitleToInternet && !OtpCode.IsValid()) || ForceLoading;

        public bool IsCountDownStarted
        {
            get
            {
                return _isCountDownActive;
            }
            set
            {
                // The name is given explicitly because the property name differs from the backing
                // field's.
                SetProperty(ref _isCountDownActive, value, nameof(IsCountDownStarted));
            }
        }

        public string OtpCode
        {
            get 
            {
                return _authenticationCode;
            }

            set
            {
                SetProperty(ref _authenticationCode, value, nameof(OtpCode));

                OnPropertyChanged(nameof(ShowLoading));
            }
        }

        public bool ForceLoading
        {
            get 
            {
                return _isForceLoading;
            }

            set
            {
                SetProperty(ref _isForceLoading, value, nameof(ForceLoading));

                OnPropertyChanged(nameof(ShowLoading));
            }
        }

        public bool IsEntitleToInternet
        {
            get
            {
                return _isEntitleToInternet;
            }
            set
            {
                SetProperty(ref _isEntitleToInternet, value, nameof(IsEntitleToInternet));

                OnPropertyChanged(nameof(ShowLoading));
            }
        }

        /// <summary>
        /// Only the visible countdown stops; the fetch gate stays open, so OnAppResume can fetch a
        /// fresh code if the user is still entitled.
        /// </summary>
        public override async Task OnAppSleep()
        {
            await base.OnAppSleep();

            await InternalCodeExpiredCommandHandlerAsync();
        }

        public override async Task OnAppResume()
        {
            await base.OnAppResume();

            if (IsEntitleToInternet)
            {
                await RefreshOtpCodeAsync();
            }
        }

        /// <summary>
        /// The entitlement must be known before choosing between fetching a code and loading
        /// payment methods.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            await GetInternetAccessEntitlement(cancellationToken);

            if (IsEntitleToInternet)
            {
                // Set before the refresh, because RefreshOtpCodeAsync returns at once while the
                // gate is closed.
                _countDownIsActive = true;
                await RefreshOtpCodeAsync(cancellationToken);
            }
            else
            {
                await GetAvailablePaymentMethods(cancellationToken);
            }
        }

        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await base.OnNavigatedFromAsync(navigationParameters);

            await InternalCodeExpiredCommandHandlerAsync();
        }

        public async Task OnSwitchedTo(CancellationToken cancellationToken = default)
        {
            await GetInternetAccessEntitlement(cancellationToken);

            // Unlike OnNavigatedToAsync, a tab switch also records a screen view.
            AnalyticsService.ScreenViewTelemetry(GetType().Name, Translator["ScreenInfoAccessCodePage"]);           
            
            if (IsEntitleToInternet)
            {
                _countDownIsActive = true;
                await RefreshOtpCodeAsync(cancellationToken);
            }
            else
            {
                await GetAvailablePaymentMethods(cancellationToken);
            }
        }

        public async Task OnSwitchedFrom()
        {
            // Closing the gate turns later threshold and expiry fetches into no-ops until the tab
            // is switched back to.
            _countDownIsActive = false;

            await InternalCodeExpiredCommandHandlerAsync();
        }

        private async Task RefreshOtpCodeAsync(CancellationToken cancellationToken = default)
        {
            if (!_countDownIsActive)
            {
                return;
            }

            // The finally block resets ForceLoading even if the retrieval throws.
            ForceLoading = true;
            try
            {
                await RetrieveOtpCode(cancellationToken);
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // Clearing the flag first and setting it again on success gives the view a
                    // false-to-true change that restarts its countdown; without a valid password
                    // the countdown stays stopped.
                    IsCountDownStarted = false;
                    if (_envoyOneTimePasswordResponse != null && _envoyOneTimePasswordResponse.Password.IsValid())
                    {
                        OtpCode = _envoyOneTimePasswordResponse.Password;
                        IsCountDownStarted = true;
                    }
                });
            }
            finally
            {
                ForceLoading = false;
            }
        }

        private async Task CodeExpiredCommandHandlerAsync()
        {
            // If the prefetched password differs from the one shown, it is swapped in without a
            // network call and the countdown is restarted by toggling the flag. Otherwise the code
            // is cleared, so ShowLoading turns true for an entitled user, and a new code is
            // fetched, which does nothing while the gate is closed.
            if (_envoyOneTimePasswordResponse != null
                && _envoyOneTimePasswordResponse.Password.IsValid()
                && OtpCode != _envoyOneTimePasswordResponse.Password)
            {
                OtpCode = _envoyOneTimePasswordResponse.Password;
                IsCountDownStarted = false;
                IsCountDownStarted = true;
            }
            else
            {
                OtpCode = string.Empty;
                await RefreshOtpCodeAsync();
            }

            await Task.CompletedTask;
        }

        private async Task CodeThresholdCommandHandlerAsync()
        {
            // A prefetch only stores the response; RetrieveOtpCode changes OtpCode only when no
            // code is shown and loading is displayed.
            if (_countDownIsActive)
            {
                await RetrieveOtpCode();
            }
        }

        private async Task CopyCommandHandlerAsync()
        {
            if (OtpCode.IsValid())
            {
                // Nothing is copied or toasted when OtpCode fails IsValid.
                await _clipboardService.SetTextAsync(OtpCode);

                ToastService.Success(null, Translator[AppResources.ToastOtpCopiedToClipboard]);
            }
        }

        private async Task RetrieveOtpCode(CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest
                (() => _otpRemoteService.GetOtp(cancellationToken), null, true, false);
            // The stored response is overwritten even when Data is null, so after a failed
            // prefetch an expiry falls back to a fresh fetch instead of a swap.
            _envoyOneTimePasswordResponse = response.Data;

            if (!string.IsNullOrEmpty(_envoyOneTimePasswordResponse?.Password))
            {
                // Inside RefreshOtpCodeAsync, ForceLoading is true, so the first code is shown
                // here; during a running countdown the code is not empty, so a prefetch never
                // replaces it early.
                if (string.IsNullOrEmpty(OtpCode) && ShowLoading)
                {
                    OtpCode = _envoyOneTimePasswordResponse.Password;
                }
                AnalyticsService.CodeAuthenticationRequestSuccessTelemetry();
            }
        }

        private async Task InternalCodeExpiredCommandHandlerAsync()
        {
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                IsCountDownStarted = false;
            });
        }

        private async Task GetInternetAccessEntitlement(CancellationToken cancellationToken = default)
        {
            ForceLoading = true;

            var response = await ProcessRequest
                (() => _benefitsRemoteService.GetInternetAccessEntitlement(cancellationToken), null, false, false);

            // On failure or with no data, the previous entitlement value is kept, which is false
            // before the first success.
            if (response.IsSuccessful && response.Data != null)
                IsEntitleToInternet = response.Data.IsEntitleToInternet;

            ForceLoading = false;
        }

        private async Task<ResponseData> GetAvailablePaymentMethods(CancellationToken cancellationToken = default)
        {
            ForceLoading = true;

            // With a cached list, no request is made and a synthesized 200 response is returned.
            if (_availablePaymentMethods != null)
            {
                ForceLoading = false;
                return new ResponseData { StatusCode = 200 };
            }

            var response = await _paymentRemoteService.GetAvailableCompanyPaymentMethods
                (PaymentMethodsLocationType.OnlinePayment, cancellationToken: cancellationToken);

            // On failure the list stays null, so the next arrival requests it again.
            if (response.IsSuccessful && response.Data != null)
                _availablePaymentMethods = response.Data.ToList();

            ForceLoading = false;

            return response;
        }
    }
}
