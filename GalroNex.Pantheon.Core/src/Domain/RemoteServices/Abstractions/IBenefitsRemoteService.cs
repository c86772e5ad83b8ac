using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Benefits;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions 
{
    /// <summary>
    /// Interface for Benefits remote service
    /// </summary>
    public interface IBenefitsRemoteService
    {
        /// <summary>
        /// Asynchronously gets partner offers
        /// </summary>
        /// <param name="countryThreeLettersCode">Three letter country code (ISO 3166-1 alpha-3)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing <see cref="System.Collections.Generic.List{PartnerOffer}"/></returns>
        Task<ResponseData<System.Collections.Generic.IList<PartnerOffer>>> GetPartnerOffers(string countryThreeLettersCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets free visits
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing <see cref="System.Collections.Generic.List{FreeVisit}"/></returns>
        Task<ResponseData<System.Collections.Generic.IList<FreeVisit>>> GetFreeVisits(CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets internet access entitlement
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing <see cref="InternetAccessEntitlement"/></returns>
        Task<ResponseData<InternetAccessEntitlement>> GetInternetAccessEntitlement(CancellationToken cancellationToken = default);
    }
}
