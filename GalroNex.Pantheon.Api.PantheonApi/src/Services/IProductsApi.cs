#pragma warning disable
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Products;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System;

using Refit;
using System.Threading;
using System.Threading.Tasks;
using Refit.Implementation;
using System.Net.Http;
namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// IProductsApi
    /// </summary>
    /// <remarks>
    /// Api for requesting products and services and allowing customers to purchase
    /// </remarks>
    [Headers(new[]
    {
        "Accept: application/json"
    })]
    [GeneratedCode("Refitter", "3.3.0.0")]
    public partial interface IProductsApi
    {
        /// <summary>
        /// Get TermsConditions and HouseRules for a Product and Centre
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/products/{productType}/{centreNumber}/termsandconditionsandhouserules")]
        Task<System.Net.Http.HttpResponseMessage> GetTermsConditionsAndHouseRules([AliasAs("productType")] int productType, [AliasAs("centreNumber")] int centreNumber);

        /// <summary>
        /// Aquire a Long Term Offer Payment Preauthorization
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Post("/products/{productType}/{productVariantId}/ltopaymentpreauthorization")]
        Task<System.Net.Http.HttpResponseMessage> Preauthorize([AliasAs("productType")] int productType, [AliasAs("productVariantId")] int productVariantId, [Body] LtoPaymentPreauthorizationRequestDto ltoPaymentPreauthorizationRequest);

        /// <summary>
        /// Complete a Long Term Offer Incentive Payment Purchase
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Post("/products/{productType}/{productVariantId}/ltopaymentpurchase")]
        Task<System.Net.Http.HttpResponseMessage> Purchase([AliasAs("productType")] int productType, [AliasAs("productVariantId")] int productVariantId, [Body] LtoPaymentPurchaseRequestDto ltoPaymentPurchaseRequest);

        /// <summary>
        /// Get available costed plans for member or product sale in a availabilities component
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/products/{productType}/{centreNumber}/plans")]
        Task<System.Net.Http.HttpResponseMessage> GetAvailablePlans([AliasAs("productType")] ProductTypeDto productType, [AliasAs("centreNumber")] int centreNumber, [AliasAs("agreementLength")] int? agreementLength, CancellationToken cancellationToken = default);

        [Get("/products/{productType}/{productVariantId}/{centreNumber}/{productUsageDays}/agreements")]
        Task<System.Net.Http.HttpResponseMessage> GetProductPlanAgreements([AliasAs("productType")] ProductTypeDto productType, [AliasAs("productVariantId")] int productVariantId, [AliasAs("centreNumber")] int centreNumber, [AliasAs("productUsageDays")] int productUsageDays, DateTime? customStartDate, CancellationToken cancellationToken = default);

        /// <summary>
        /// Given the product type, variant ID and pricing request, return in an ExtensibleProductOffers or ExtensibleUpgradeProductOffer response, a set of Products (availabilities) and Candidate Products (pricese) offered for the given profile data on a product plan. This includes any special deals that may apply.
        /// Agreement Type will be set automatically for Card and Passport product types. 
        /// Media will only be returned when following parameters are met: campaigns in the pipeline, Targeting Codes can be applied to the context of the request and user, promo code does not take priority.
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Post("/products/{productType}/{productVariantId}/costedplans")]
        Task<System.Net.Http.HttpResponseMessage> GetProductPlanPricing([AliasAs("productType")] ProductTypeDto productType, [AliasAs("productVariantId")] int productVariantId, [Body] ProductPlanPricingRequestDto productPlanPricingRequestDto, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get available costed plans for amending a membership
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/products/{productType}/{amendDate}/amendplans")]
        Task<System.Net.Http.HttpResponseMessage> GetAvailableUpgradePlans([AliasAs("productType")] ProductTypeDto productType, [Query] DateTime amendDate, CancellationToken cancellationToken = default);

        /// <summary>
        /// Confirm upgrade plan 
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Post("/products/{productType}/{amendId}/amendmentconfirmation")]
        Task<System.Net.Http.HttpResponseMessage> ConfirmUpgradePlan([AliasAs("productType")] ProductTypeDto productType, string amendId, [Body] ConfirmAmendRequestDto request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get benefits for requested product variants 
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/products/{productType}/{productVariantIds}/benefits")]
        Task<System.Net.Http.HttpResponseMessage> GetBenefitsForProductVariant([AliasAs("productType")] ProductTypeDto productType, [AliasAs("productVariantIds")] int[] productVariantIds, [Query] string? countryIsoCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get available products and services based on country
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/products/{productType}/availability/country/{countryIsoCode}")]
        Task<System.Net.Http.HttpResponseMessage> GetProductsAvailability([AliasAs("productType")] ProductTypeDto productType, [AliasAs("countryIsoCode")] string countryIsoCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the configured FA Questions for a particular product type and Centre.
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/products/{productType}/{centreNumber}/faquestions")]
        Task<System.Net.Http.HttpResponseMessage> GetFAQuestions([AliasAs("productType")] ProductTypeDto productType, [AliasAs("centreNumber")] int centreNumber, CancellationToken cancellationToken = default);
    }
}
#pragma warning restore
