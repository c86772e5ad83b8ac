using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Order services API
    /// </summary>
    public interface IOrderServicesApi
    {
        /// <summary>
        /// Gets products and services catalog. If logged in, it can return customised services (e.g. with prefilled user data)
        /// </summary>
        /// <param name="cancellationToken">Operation cancellation token</param>
        /// <returns>API result</returns>
        [Get("/services/catalog")]
        Task<HttpResponseMessage> GetOrderServicesCatalog(CancellationToken cancellationToken = default);

        /// <summary>
        /// Used to submit user service order enquiry
        /// </summary>
        /// <param name="enquiry">Order enquiry parameters</param>
        /// <param name="cancellationToken">Operation cancellation token</param>
        /// <returns>API result</returns>
        [Post("/services/enquiry")]
        Task<HttpResponseMessage> SubmitServicesEnquiry(OrderServicesEnquiryDto enquiry, CancellationToken cancellationToken = default);
    }
}
