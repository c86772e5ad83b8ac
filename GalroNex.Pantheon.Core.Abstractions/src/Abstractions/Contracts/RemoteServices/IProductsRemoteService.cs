/*
 * Declares product operations: terms and FAQ content per centre, preauthorization and purchase by
 * product type and variant, plan listing, agreements and pricing, upgrade plans and their
 * confirmation, and benefits and availability by country. GetProductPlanPricing takes a
 * PlanAgreements, the same type that GetProductPlanAgreements returns. Most methods accept an
 * optional cancellation token. The first three do not.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Policies;
using GalroNex.Pantheon.Models.Models.Products;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IProductsRemoteService
{
    /// <summary>
    /// Takes productType as a plain int, as Preauthorize and Purchase do, while the plan, upgrade,
    /// benefit and FAQ methods take the ProductType enum.
    /// </summary>
    Task<ResponseData<PolicyPageContent>> GetTermConditionsAndHouseRules(int productType, int centreNumber);

    /// <summary>
    /// Preauthorize and Purchase are both keyed by product type and variant id. Only Preauthorize
    /// returns a payload; Purchase yields a plain ResponseData.
    /// </summary>
    Task<ResponseData<LtoPaymentPreauthorizationResponse>> Preauthorize(int productType,
        int productVariantId, LtoPaymentPreauthorizationRequest ltoPaymentPreauthorizationRequest);

    Task<ResponseData> Purchase(int productType, int productVariantId,
        LtoPaymentPurchaseRequest ltoPaymentPurchaseRequest);
    
    Task<ResponseData<ProductPlanResponse>> GetAvailablePlans(int centreNumber, ProductType productType,
        int? agreementLength = default,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// customStartDate is a nullable DateTime with no default, so callers must pass it explicitly,
    /// even when the value is null.
    /// </summary>
    Task<ResponseData<PlanAgreements>> GetProductPlanAgreements(int centreNumber, int productUsageDays, 
        int productVariantId, ProductType productType, DateTime? customStartDate,
        CancellationToken cancellationToken = default);

    Task<ResponseData<PlanPrice>> GetProductPlanPricing(PlanAgreements agreements, ProductType productType,
        ProductPlanPricingRequest productPlanPricingRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// upgradeDate is required and non-nullable, unlike customStartDate on the agreements call.
    /// </summary>
    Task<ResponseData<ProductPlanResponse>> GetAvailableUpgradePlans(ProductType productType,DateTime upgradeDate,
        CancellationToken cancellationToken = default);
    
    /// <summary>
    /// Identifies the change by an amendId string plus a ConfirmAmendRequest body.
    /// </summary>
    Task<ResponseData> ConfirmUpgradePlan(ProductType productType,
        string amendId, ConfirmAmendRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes an array of variant ids, so benefits for several variants are requested in one call.
    /// </summary>
    Task<ResponseData<IEnumerable<ProductsBenefitsCategory>>> GetBenefitsForProductVariant(int[] productVariantIds, ProductType productType, string countryIsoCode,
        CancellationToken cancellationToken = default);
    Task<ResponseData<ProductAvailability>> GetProductAvailability(ProductType productType, string countryIsoCode,
        CancellationToken cancellationToken = default);
    Task<ResponseData<PolicyPageContent>> GetFAQuestions(ProductType productType, int centreNumber,
        CancellationToken cancellationToken = default);

}
