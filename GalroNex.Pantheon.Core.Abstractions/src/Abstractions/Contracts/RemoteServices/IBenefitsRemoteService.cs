using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Benefits;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Member benefits: partner offers, free visits and internet entitlement.
    /// </summary>
    public interface IBenefitsRemoteService
    {
        /// <summary>
        /// Offers are selected by the three-letter country code.
        /// </summary>
        Task<ResponseData<IEnumerable<PartnerOffer>>> GetPartnerOffers(string countryThreeLettersCode, CancellationToken cancellationToken = default);

        Task<ResponseData<IEnumerable<FreeVisit>>> GetFreeVisits(CancellationToken cancellationToken = default);

        /// <summary>
        /// The free visits the booking page offers at a centre; null when none could be read.
        /// </summary>
        Task<List<FreeVisit>> GetFreeVisitsAsync(string centreId, CancellationToken cancellationToken = default);
        
        Task<ResponseData<InternetAccessEntitlement>> GetInternetAccessEntitlement(CancellationToken cancellationToken = default);

        /// <summary>
        /// With onlyHero set, only the hero part of the business savings reaches the model.
        /// </summary>
        Task<ResponseData<BusinessSavings>> GetBusinessSavings(bool onlyHero, CancellationToken cancellationToken = default);
    }
}
