using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Policies API
    /// </summary>
    public interface IPoliciesApi
    {
        /// <summary>
        /// Gets a link for booking cancellation terms.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/links/termsAndConditions/booking")]
        Task<HttpResponseMessage> GetBookingCancellationTermsLink(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the terms and conditions.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/policies/terms-and-conditions")]
        Task<HttpResponseMessage> GetTermsAndConditions(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the privacy policy.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/policies/privacy-policy")]
        Task<HttpResponseMessage> GetPrivacyPolicy(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the cookie policy.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/policies/cookie-policy")]
        Task<HttpResponseMessage> GetCookiePolicy(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the house rules.
        /// </summary>
        /// <param name="countryIsoCode">The country identifier.</param>
        /// <param name="pagedRequest">The paged request with the number of items and continuation token.</param>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/policies/{countryIsoCode}/house-rules")]
        Task<HttpResponseMessage> GetHouseRules(string countryIsoCode, [Query] PagedRequestDto pagedRequest, CancellationToken cancellationToken = default);
    }
}
