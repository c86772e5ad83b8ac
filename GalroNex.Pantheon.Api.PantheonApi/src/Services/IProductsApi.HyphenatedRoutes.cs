/*
 * Declares Refit endpoints for product plans: terms and house rules, preauthorising and purchasing
 * a plan variant, listing plans, agreements and pricing, amend enquiries and their confirmation,
 * benefits, availability and frequently asked questions. Refit builds the implementation at
 * runtime. It fills each {placeholder} in a route from the parameter with the same name and sends
 * [Query] parameters in the URL and [Body] parameters as the serialised body. Each call returns
 * the raw HttpResponseMessage, so the caller must check the status and read the content.
 */
using System;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Products;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using Refit;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IProductsApi
    {
        #region GetTermsConditionsAndHouseRules

        /// <summary>
        /// productType is an int here, so it goes into the path as a number. The later routes take
        /// ProductTypeDto, which Refit's URL formatter writes by default as the enum member name.
        /// </summary>
        [Get("/Products/{productType}/terms-and-conditions")]
        Task<HttpResponseMessage> GetTermsConditionsAndHouseRules(
            int productType,            
            [Query] int centreNumber);

        #endregion

        #region Preauthorize

        /// <summary>
        /// Both ids fill the path and the preauthorisation DTO is the body. This call and Purchase
        /// take no cancellation token, so once sent they cannot be cancelled through these
        /// signatures.
        /// </summary>
        [Post("/Products/{productType}/plans/{productVariantId}/preauthorize")]
        Task<HttpResponseMessage> Preauthorize(
            int productType,
            int productVariantId,
            [Body]
            LtoPaymentPreauthorizationRequestDto ltoPaymentPreauthorizationRequest);

        #endregion

        #region Purchase

        [Post("/Products/{productType}/plans/{productVariantId}/purchase")]
        Task<HttpResponseMessage> Purchase(
            int productType,
            int productVariantId,
            [Body]
            LtoPaymentPurchaseRequestDto ltoPaymentPurchaseRequest);

        #endregion

        #region GetAvailablePlans

        /// <summary>
        /// agreementLength is nullable, and when it is null Refit leaves it out of the query. The
        /// cancellation token is never sent and only cancels the local HTTP call.
        /// </summary>
        [Get("/products/{productType}/plans")]
        Task<HttpResponseMessage> GetAvailablePlans(
            ProductTypeDto productType,
            [Query]
            int centreNumber,
            [Query]
            int? agreementLength,
            CancellationToken cancellationToken = default);

        #endregion

        #region GetProductPlanAgreements

        /// <summary>
        /// customStartDate has no attribute, but it matches no route placeholder, so Refit still
        /// sends it as a query parameter and drops it when null.
        /// </summary>
        [Get("/products/{productType}/plans/{productVariantId}/agreements")]
        Task<HttpResponseMessage> GetProductPlanAgreements(
            ProductTypeDto productType,
            int productVariantId,
            [Query] int centreNumber,
            [Query] int productUsageDays,
            DateTime? customStartDate,
            CancellationToken cancellationToken = default);

        #endregion

        #region GetProductPlanPricing

        /// <summary>
        /// Refit flattens the [Query] DTO so that each public property becomes its own query key,
        /// which means adding a property changes the request URL.
        /// </summary>
        [Get("/products/{productType}/plans/{productVariantId}/agreements/pricing")]
        Task<HttpResponseMessage> GetProductPlanPricing(
            ProductTypeDto productType,
            int productVariantId,
            [Query] ProductPlanPricingRequestDto productPlanPricingRequestDto,
            CancellationToken cancellationToken = default);

        #endregion

        #region GetAvailableUpgradePlans

        /// <summary>
        /// This is a POST with no body, so amendDate travels only in the query string.
        /// </summary>
        [Post("/products/{productType}/amend-enquiries")]
        Task<HttpResponseMessage> GetAvailableUpgradePlans(
            ProductTypeDto productType,
            [Query] DateTime amendDate,
            CancellationToken cancellationToken = default);

        #endregion

        #region ConfirmUpgradePlan

        /// <summary>
        /// amendId is a string that fills its path segment, and the DTO becomes the request body.
        /// </summary>
        [Post("/products/{productType}/amend-enquiries/{amendId}/confirm")]
        Task<HttpResponseMessage> ConfirmUpgradePlan(
            ProductTypeDto productType,
            string amendId,
            [Body] 
            ConfirmAmendRequestDto request,
            CancellationToken cancellationToken = default);

        #endregion

        /// <summary>
        /// CollectionFormat.Multi repeats the key for each element, so ids {3, 7} become
        /// productVariantIds=3&amp;productVariantIds=7. The token has no default here, so callers
        /// must pass one.
        /// </summary>
        [Get("/products/{productType}/benefits")]
        Task<HttpResponseMessage> GetBenefitsForProductVariant(
            ProductTypeDto productType,
            [Query(CollectionFormat.Multi)] int[] productVariantIds,
            [Query] string countryIsoCode,
            CancellationToken cancellationToken);

        [Get("/products/{productType}/availability")]
        Task<HttpResponseMessage> GetProductsAvailability(
            ProductTypeDto productType,
            [Query] string countryIsoCode,
            CancellationToken cancellationToken);

        [Get("/products/{productType}/frequently-asked-questions")]
        Task<HttpResponseMessage> GetFAQuestions(
            ProductTypeDto productType,
            [Query] int centreNumber,
            CancellationToken cancellationToken);
    }
}
