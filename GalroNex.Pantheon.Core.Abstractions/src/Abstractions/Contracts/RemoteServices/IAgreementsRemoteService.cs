/*
 * Remote service contract for products and services under agreements: a summary, product details
 * by centre and type or paged by request, and termination. Termination is two calls:
 * TerminateAgreements takes products and returns an enquiry response, and
 * ConfirmAgreementsTerminations takes TerminationEnquiry items.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IAgreementsRemoteService
    {
        /// <summary>
        /// includeServiceCategory has no default, while isActive defaults to true and both dates to
        /// null.
        /// </summary>
        Task<ResponseData<IEnumerable<AgreementSummaryResponse>>> GetProductAndServiceSummary(
            bool includeServiceCategory,
            bool isActive = true,
            DateTime? fromDate = null,
            DateTime? toDate = null,
            CancellationToken cancellationToken = default);

        Task<ResponseData<ProductResponse>> GetProductDetails(int centreNumber, int productTypeId, bool? isTerminable = null, CancellationToken cancellationToken = default);

        Task<ResponseData<ProductDetailsResponseWithPagination>> GetProductDetailsPaged(ProductDetailsRequest productDetailsRequest,
            CancellationToken cancellationToken = default);

        Task<ResponseData<TerminationEnquiryResponse>> TerminateAgreements(IEnumerable<Product> products);

        /// <summary>
        /// isBusinessContinuityAccepted is nullable and defaults to null.
        /// </summary>
        Task<ResponseData<bool>> ConfirmAgreementsTerminations(IEnumerable<TerminationEnquiry> terminations,
                    bool? isBusinessContinuityAccepted = null);

    }
}
