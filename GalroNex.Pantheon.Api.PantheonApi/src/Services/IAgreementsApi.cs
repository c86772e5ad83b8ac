/*
 * Refit calls that summarise and list the caller's agreements, with a paged variant, and that
 * request and confirm their termination.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IAgreementsApi
    {
        /// <summary>
        /// Null dates are left out of the query, while the two booleans are always sent.
        /// </summary>
        [Get("/agreements/summary")]
        Task<HttpResponseMessage> GetProductAndServiceSummary([Query] bool includeServiceCategory, [Query] bool isActive, [Query] DateTime? fromDate, [Query] DateTime? toDate, CancellationToken cancellationToken = default);

        /// <summary>
        /// isTerminable is added to the query only when it has a value.
        /// </summary>
        [Get("/agreements/")]
        Task<HttpResponseMessage> GetProductDetails([Query] int locationId, [Query] int productTypeId, [Query] bool? isTerminable = null, CancellationToken cancellationToken = default);

        [Get("/agreements/v2")]
        Task<HttpResponseMessage> GetProductDetailsPaged([Query] ProductDetailsRequestDto request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Posts the chosen products as the body; confirmation uses a separate endpoint.
        /// </summary>
        [Post("/agreements/terminate")]
        Task<HttpResponseMessage> TerminateAgreements([Body] IEnumerable<ProductDto> products);

        [Post("/agreements/terminations/confirm")]
        Task<HttpResponseMessage> ConfirmAgreementsTermination([Body] AgreementTerminationConfirmationRequestDto request);
    }
}
