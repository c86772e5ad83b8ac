/*
 * Declares Refit calls that read service sale details, delete chosen sales and delete all sales
 * for a centre and category.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IServiceSaleApi
    {
        [Get("/servicesales")]
        Task<HttpResponseMessage> GetServiceDetails([Query] ServiceDetailsRequestDto requestDto,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Each sale id becomes its own saleIds query key.
        /// </summary>
        [Delete("/servicesales")]
        Task<HttpResponseMessage> DeleteSale([Query(CollectionFormat.Multi)]IEnumerable<string> saleIds);

        /// <summary>
        /// The query string is written into the route template, so both ints are always sent.
        /// </summary>
        [Delete("/servicesales/delete/all?centreNumber={centreNumber}&categoryId={categoryId}")]
        Task<HttpResponseMessage> DeleteAllServices(int centreNumber, int categoryId);
    }
}
