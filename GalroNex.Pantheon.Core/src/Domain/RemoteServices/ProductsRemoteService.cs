/*
 * Adapts a products API client to the domain layer. Each public method converts its domain
 * arguments to DTO form, calls one IProductsApi endpoint through the ExecuteAsync helpers
 * inherited from DataManagerBase, and returns the outcome wrapped in ResponseData. Results are
 * mapped in one of two ways: a mapper function is handed to ExecuteAsync, or the raw DTO response
 * is taken first and then passed to MapResponse with its mapped data. Purchase and
 * ConfirmUpgradePlan return a ResponseData with no payload. The execution policy and exception
 * handler go only to the base constructor; this class keeps just the API client.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Policies;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Products;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Policies;
using GalroNex.Pantheon.Models.Models.Products;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public class ProductsRemoteService : DataManagerBase, IProductsRemoteService
    {
        readonly IProductsApi _productsApi;

        public ProductsRemoteService(IProductsApi productsApi, 
            IExecutionPolicy executionPolicy, 
            IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _productsApi = productsApi;
        }

        public async Task<ResponseData<PolicyPageContent>> GetTermConditionsAndHouseRules(int productType, int centreNumber)
        {
            // The lambda defers the API call until ExecuteAsync invokes it, and
            // MapperFunctions.ToPolicyPageContent turns the returned DTO into the domain model.
            return await ExecuteAsync<PolicyPageContentDto, PolicyPageContent>(() => _productsApi.GetTermsConditionsAndHouseRules(productType, centreNumber), MapperFunctions.ToPolicyPageContent);
        }

        public async Task<ResponseData<LtoPaymentPreauthorizationResponse>> Preauthorize(int productType, int productVariantId,
            LtoPaymentPreauthorizationRequest ltoPaymentPreauthorizationRequest)
        {
            // The request is converted to its DTO inside the lambda, so any conversion failure
            // happens within ExecuteAsync rather than before it is called.
            return await ExecuteAsync<LtoPaymentPreauthorizationResponseDto, LtoPaymentPreauthorizationResponse>(() => _productsApi.Preauthorize(productType, productVariantId, ltoPaymentPreauthorizationRequest.ToLtoPaymentPreauthorizationRequestDto()),
                MapperFunctions.ToPaymentPreauthorizationResponse);
        }

        public async Task<ResponseData> Purchase(int productType, int productVariantId, LtoPaymentPurchaseRequest ltoPaymentPurchaseRequest)
        {
            // The non-generic ExecuteAsync is used because this call has no payload to map, so
            // callers only get the outcome in ResponseData.
            return await ExecuteAsync(() => _productsApi.Purchase(productType, productVariantId, ltoPaymentPurchaseRequest.ToLtoPaymentPurchaseRequestDto()));
        }

        public async Task<ResponseData<ProductPlanResponse>> GetAvailablePlans(int centreNumber, ProductType productType, int? agreementLength = null, CancellationToken cancellationToken = default)
        {
            // The unmapped DTO response is fetched first. The product type comes before
            // centreNumber because the API's parameter order differs from this method's.
            var jwtResponse = await ExecuteAsync<ProductPlanResponseDto>(() => 
                _productsApi.GetAvailablePlans(productType.ToProductTypeDto(), centreNumber, agreementLength, cancellationToken));
            
            // Data?. skips mapping when the call produced no data, so MapResponse then gets the
            // original response together with a null mapped value.
            return MapResponse(jwtResponse, jwtResponse.Data?.ToProductPlanResponse());
        }

        public async Task<ResponseData<ProductPlanResponse>> GetAvailableUpgradePlans(ProductType productType, DateTime upgradeDate, CancellationToken cancellationToken = default)
        {
            var jwtResponse = await ExecuteAsync<ProductPlanResponseDto>(() => 
                _productsApi.GetAvailableUpgradePlans(productType.ToProductTypeDto(), upgradeDate, cancellationToken));
            
            // This follows the same fetch-then-MapResponse pattern as GetAvailablePlans, with
            // upgradeDate forwarded unchanged.
            return MapResponse(jwtResponse, jwtResponse.Data?.ToProductPlanResponse());
        }

        public async Task<ResponseData> ConfirmUpgradePlan(ProductType productType, string amendId, ConfirmAmendRequest request, CancellationToken cancellationToken = default)
        {
            // Both the product type and the request are converted inside the lambda, while amendId
            // is forwarded as given.
            return await ExecuteAsync(() => 
                _productsApi.ConfirmUpgradePlan(productType.ToProductTypeDto(), amendId, request.ToConfirmAmendRequestDto(), cancellationToken));
        }

        public async Task<ResponseData<IEnumerable<ProductsBenefitsCategory>>> GetBenefitsForProductVariant(int[] productVariantIds, ProductType productType, string countryIsoCode, CancellationToken cancellationToken = default) 
        {
            var jwtResponse = await ExecuteAsync<ProductsBenefitsInfoDto>(() => 
                _productsApi.GetBenefitsForProductVariant(productType.ToProductTypeDto(), productVariantIds, countryIsoCode, cancellationToken));

            // Only the nested ProductVariantBenefitCategories list is mapped, and any other
            // content of the DTO is dropped. If either Data or that list is null, the mapped value
            // is null rather than an empty sequence.
            return MapResponse(jwtResponse, jwtResponse.Data?.ProductVariantBenefitCategories?.ToProductsBenefitsCategories());
        }

        public async Task<ResponseData<ProductAvailability>> GetProductAvailability(ProductType productType, string countryIsoCode,
            CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync<ProductAvailabilityDto, ProductAvailability>(() 
                => _productsApi.GetProductsAvailability(productType.ToProductTypeDto(), countryIsoCode, cancellationToken), MapperFunctions.ToProductAvailability);
        }

        public async Task<ResponseData<PolicyPageContent>> GetFAQuestions(ProductType productType, int centreNumber, CancellationToken cancellationToken = default)
        {
            // FAQ content reuses the PolicyPageContent DTO and mapper of the terms call, but takes
            // the enum product type instead of an int.
            return await ExecuteAsync<PolicyPageContentDto, PolicyPageContent>(() 
                => _productsApi.GetFAQuestions(productType.ToProductTypeDto(), centreNumber, cancellationToken), MapperFunctions.ToPolicyPageContent);
        }

        public async Task<ResponseData<PlanAgreements>> GetProductPlanAgreements(int centreNumber, int productUsageDays, int productVariantId,
            ProductType productType, DateTime? customStartDate, CancellationToken cancellationToken = default)
        {
            // The arguments are reordered for the API as product type, variant, centre, usage
            // days, then customStartDate, which may be null.
            return await ExecuteAsync<PlanAgreementsDto, PlanAgreements>(() 
                => _productsApi.GetProductPlanAgreements(productType.ToProductTypeDto(), productVariantId, centreNumber, productUsageDays, customStartDate, cancellationToken),
                MapperFunctions.ToPlanAgreements);
        }

        public async Task<ResponseData<PlanPrice>> GetProductPlanPricing(PlanAgreements agreements, ProductType productType,
            ProductPlanPricingRequest productPlanPricingRequest, CancellationToken cancellationToken = default)
        {
            // Only ProductVariantId is read from agreements, and it is dereferenced inside the
            // lambda. A null agreements therefore throws only when ExecuteAsync invokes the call.
            return await ExecuteAsync<PlanPriceDto, PlanPrice>(() 
                => _productsApi.GetProductPlanPricing(productType.ToProductTypeDto(), agreements.ProductVariantId, productPlanPricingRequest.ToProductPlanPricingRequest(), cancellationToken),
                MapperFunctions.ToProductPlanPricing);
        }
    }
}
