/*
 * Carries out a product purchase as a chain of three remote calls (company account creation,
 * payment preauthorization, then purchase), using values read from the incoming navigation
 * parameters. Each step runs only if the one before it succeeded, and the purchase request carries
 * the preauthorization id returned by the second call. On success it forwards the selection to the
 * product confirmation page. On any failure control falls through to one shared handler, which may
 * navigate back, shows an error toast and, for memberships, records an analytics event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Services are resolved once in the constructor and held for the lifetime of the instance; no
    /// other state is kept between calls, so each purchase depends only on the parameters passed
    /// in.
    /// </summary>
    public sealed class ProductCoordinator : IProductCoordinator
    {
        private readonly INavigationService _navigationService;
        private readonly IToastService _toastService;
        private readonly ITranslator _translator;
        private readonly IAccountRemoteService _accountRemoteService;
        private readonly IProductsRemoteService _productsRemoteService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        /// <summary>
        /// Every collaborator is pulled from the wrapper here rather than injected one by one, so
        /// all seven services must be resolvable before the coordinator can be built.
        /// </summary>
        public ProductCoordinator(IDependencyWrapper<IProductCoordinator> dependencyWrapper)
        {
            _navigationService = dependencyWrapper.Get<INavigationService>();
            _toastService = dependencyWrapper.Get<IToastService>();
            _translator = dependencyWrapper.Get<ITranslator>();
            _accountRemoteService = dependencyWrapper.Get<IAccountRemoteService>();
            _productsRemoteService = dependencyWrapper.Get<IProductsRemoteService>();
            _analyticsService = dependencyWrapper.Get<IAnalyticsService>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();
        }
        
        /// <summary>
        /// Reads every input up front from the navigation parameters without checking the lookup
        /// results. Absent entries carry on as whatever each lookup yields and are guarded later
        /// only by null-conditional access and the product type check. The
        /// shouldNavigateBackOnFailure flag is only passed on to the failure handler.
        /// </summary>
        public async Task PurchaseProduct(INavigationParameters navigationParameters, ProductType productType, bool shouldNavigateBackOnFailure)
        {
            navigationParameters.TryGetValue(ParameterKeys.SelectedProductPrice, out PlanPrice productPrice);
            navigationParameters.TryGetValue(ParameterKeys.Account, out Account account);
            navigationParameters.TryGetValue(ParameterKeys.PersonalName, out PersonalName personalName);
            navigationParameters.TryGetValue(ParameterKeys.MoveInDate, out DateTime moveInDate);
            navigationParameters.TryGetValue(ParameterKeys.ProductPlan, out ProductPlan productPlan);
            navigationParameters.TryGetValue(ParameterKeys.AgreementTypeRange, out AgreementTypeRange agreementRange);
            navigationParameters.TryGetValue(ParameterKeys.RecoverVat, out bool recoverVat);
            navigationParameters.TryGetValue(ParameterKeys.PaymentCard, out string paymentCard);
            navigationParameters.TryGetValue(ParameterKeys.PersonalPaymentCardReference, out string personalPaymentCardReference);
            navigationParameters.TryGetValue(ParameterKeys.CentreNumber, out int centreNumber);
            navigationParameters.TryGetValue(ParameterKeys.CountryInternationalCallingCode, out string countryInternationalCallingCode);
            // Takes the usage days of the first pricing entry marked selected. For example,
            // entries [not selected, selected with 30 days] give 30. A null plan, null pricing or
            // no selected entry falls back to the type's default.
            var minimumBookingNights = productPlan?.Pricing?.FirstOrDefault(x => x.IsSelected)?.ProductUsageDays ?? default;
            
            // Account creation runs before the price is checked, so it is attempted even when no
            // product type was supplied. The null-conditional arguments let a missing price or
            // name reach the service as null.
            var createAccountResponse = await _accountRemoteService.CreateCompanyAccount(account, productPrice?.ProductType, centreNumber, productPrice?.ProductVariantId, personalName?.FirstName, personalName?.LastName);
            // A missing service or configuration is treated the same as the feature being switched
            // off.
            var isPersonalPaymentCardsEnabled = _uiConfigurationRemoteService?.UiConfiguration?.IsPersonalPaymentCardsEnabled ?? false;
            
            // The non-null product type check here is what makes the int casts on the preauthorize
            // and purchase calls below safe.
            if (createAccountResponse.IsSuccessful && productPrice?.ProductType is not null)
            {
                // The preauthorization and purchase requests repeat the same account, contact,
                // centre, start date, agreement and usage-day values, so both calls describe the
                // same booking.
                var preauthorizeRequest = new LtoPaymentPreauthorizationRequest
                {
                    AccountId = createAccountResponse.Data.AccountId,
                    ContactId = createAccountResponse.Data.ContactId,
                    CentreNumber = centreNumber,
                    StartDate = moveInDate,
                    AgreementType = agreementRange,
                    ProductUsageDays = minimumBookingNights,
                    PaymentCard = new LtoPaymentCard
                    {
                        CentreNumber = centreNumber,
                        PaymentProviderReference = isPersonalPaymentCardsEnabled ? paymentCard : personalPaymentCardReference
                    }
                };
                // Preauthorization must succeed first, because the purchase request needs the
                // PaymentPreauthorizationId from its response.
                var preauthorizeResponse = await _productsRemoteService.Preauthorize((int)productPrice.ProductType, productPrice.ProductVariantId, preauthorizeRequest);
                
                if (preauthorizeResponse.IsSuccessful)
                {
                    var purchaseRequest = new LtoPaymentPurchaseRequest
                    {
                        AccountId = createAccountResponse.Data.AccountId,
                        ContactId = createAccountResponse.Data.ContactId,
                        CentreNumber = centreNumber,
                        StartDate = moveInDate,
                        AgreementType = agreementRange,
                        ProductUsageDays = minimumBookingNights,
                        PreAuthorizationId = preauthorizeResponse.Data.PaymentPreauthorizationId,
                        RecoverVat = recoverVat
                    };
                    
                    // The VAT recovery flag is sent only with the purchase, not with the
                    // preauthorization.
                    var productPurchaseResponse = await _productsRemoteService.Purchase((int)productPrice.ProductType, productPrice.ProductVariantId, purchaseRequest);
                    
                    if (productPurchaseResponse.IsSuccessful)
                    {
                        navigationParameters.TryGetValue(ParameterKeys.AdditionalProductLineItems, out List<ProductPriceLineItem> productLineItems);
                        navigationParameters.TryGetValue(ParameterKeys.AdditionalProductsForPrices, out List<ProductDetailsItem> extras);
                        navigationParameters.TryGetValue(ParameterKeys.SelectedLanguage, out Centre selectedCentre);
                        
                        // The confirmation page receives the selection repacked under the same
                        // keys, plus the productType argument stored under SelectedProductType.
                        var parameters = new NavigationParameters
                        {
                            { ParameterKeys.AdditionalProductLineItems, productLineItems },
                            { ParameterKeys.AdditionalProductsForPrices, extras },
                            { ParameterKeys.SelectedProductPrice, productPrice },
                            { ParameterKeys.CentreNumber, centreNumber },
                            { ParameterKeys.SelectedLanguage, selectedCentre },
                            { ParameterKeys.SelectedProductType, productType },
                            { ParameterKeys.ProductPlan, productPlan },
                            { ParameterKeys.MoveInDate, moveInDate },
                            { ParameterKeys.CountryInternationalCallingCode, countryInternationalCallingCode }
                        };
                        
                        await _navigationService.NavigateAsync<ProductConfirmationPageViewModel>(parameters);
                        
                        // For memberships only, the page that started the purchase is dropped from
                        // the navigation stack after the confirmation page is shown.
                        if (productType == ProductType.Membership)
                        {
                            _navigationService.RemovePreviousFromStack();
                        }
                        
                        // Returning here is the only way to skip the failure handler; every
                        // unsuccessful branch above falls through to it.
                        return;
                    }
                }
            }
            
            // Reached when any of the three calls fails or the product type is missing; the status
            // code handed over is the one from account creation.
            await HandleProductPurchaseFailureAsync(createAccountResponse.StatusCode, productType, productPlan, centreNumber, countryInternationalCallingCode, moveInDate, shouldNavigateBackOnFailure);
        }
        
        private async Task HandleProductPurchaseFailureAsync(int statusCode, ProductType productType, ProductPlan productPlan, int centreNumber, string countryInternationalCallingCode, DateTime imagoMoveInDate, bool shouldNavigateBackOnFailure)
        {
            // Navigating back happens before the toast, so the error message is shown over the
            // previous page.
            if (shouldNavigateBackOnFailure)
            {
                await _navigationService.NavigateBackAsync();
            }

            // Status 422 maps to the already-booked message; every other status code gets the
            // generic error text.
            _toastService.Error(string.Empty, statusCode == 422 ? _translator[nameof(AppStrings.ProductPurchaseFailedAlreadyBooked)] : _translator[nameof(AppStrings.ErrorMessage)]);
            
            // Only membership purchases send a failure analytics event; the telemetry model is
            // built with null for its second argument.
            if (productType == ProductType.Membership)
            {
                _analyticsService.NewMembershipStep4PurchaseFail(NewMembershipTelemetryModel.Build(productPlan, null, centreNumber, countryInternationalCallingCode, imagoMoveInDate));
            }
        }
    }
}
