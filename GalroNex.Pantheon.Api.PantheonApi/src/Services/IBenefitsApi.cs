/*
 * Refit calls for partner offers by country and for the caller's free visits, internet access
 * entitlement and business savings.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IBenefitsApi
    {
        /// <summary>
        /// The country code argument is inserted into the path, so a value of "GBR" gives
        /// /partner-offers/GBR.
        /// </summary>
        [Get("/partner-offers/{countryThreeLetterCode}")]
        Task<HttpResponseMessage> GetPartnerOffers(string countryThreeLetterCode, CancellationToken cancellationToken = default);

        [Get("/benefits/freeVisits")]
        Task<HttpResponseMessage> GetFreeVisits(CancellationToken cancellationToken = default);

        [Get("/benefits/internetAccessEntitlement")]
        Task<HttpResponseMessage> GetInternetAccessEntitlement(CancellationToken cancellationToken = default);

        [Get("/benefits/businessSavings")]
        Task<HttpResponseMessage> GetBusinessSavings(CancellationToken cancellationToken = default);
    }
}
