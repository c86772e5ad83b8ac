using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for Agreements remote service
    /// </summary>
    public interface IAgreementsRemoteService
    {
        /// <summary>
        /// Asynchronously gets Product And Service Summary for the account grouped by Centre
        /// </summary>
        /// <param name="includeServiceCategory">Should the service category be included in response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response - ResponseData, containing <see cref="IEnumerable{AgreementSummaryResponse}"/></returns>
        Task<ResponseData<System.Collections.Generic.IEnumerable<AgreementSummaryResponse>>> GetProductAndServiceSummary(bool includeServiceCategory, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets respective product details
        /// </summary>
        /// <param name="centreNumber">Centre Number</param>
        /// <param name="productTypeId">Product Type</param>
        /// <param name="isTerminable">Is Terminable</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response - ResponseData, containing <see cref="ProductResponse"/></returns>
        Task<ResponseData<ProductResponse>> GetProductDetails(int centreNumber, int productTypeId, bool? isTerminable = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously termiantes the selected products 
        /// </summary>
        /// <param name="products">Selected Products for terminatons <see cref="Product"/></param>
        /// <returns>The async task wrapping an API response.</returns>
        Task<ResponseData<TerminationEnquiryResponse>> TerminateAgreements(IEnumerable<Product> products);

        /// <summary>
        /// Asynchronously confirm terminations.
        /// </summary>
        /// <param name="terminations">Selected terminations <see cref="TerminationEnquiry"/></param>
        /// <param name="isBusinessContinuityAccepted">Indicates if user agreed that he is aware of the consequenses of termination confirmation</param>
        /// <returns>The async task wrapping an API response.</returns>
        Task<ResponseData<bool>> ConfirmAgreementsTerminations(IEnumerable<TerminationEnquiry> terminations, bool? isBusinessContinuityAccepted = null);
    }
}
