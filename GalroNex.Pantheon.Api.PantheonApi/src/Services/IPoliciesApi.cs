#pragma warning disable
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using Refit;
using System.Threading;
using System.Threading.Tasks;
using Refit.Implementation;
using System.Net.Http;
namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// IPoliciesApi
    /// </summary>
    /// <remarks>
    /// Api for requesting policies
    /// </remarks>
    [Headers(new[]
    {
        "Accept: application/json"
    })]
    [GeneratedCode("Refitter", "3.3.0.0")]
    public partial interface IPoliciesApi
    {
        /// <summary>
        /// Get the booking cancellation terms link by country
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/policies/booking-cancellation/termsLink")]
        Task<System.Net.Http.HttpResponseMessage> GetBookingCancellationTermsLink(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get terms and conditions
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/policies/termsandconditions")]
        Task<System.Net.Http.HttpResponseMessage> GetTermsAndConditions(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get privacy policy
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/policies/privacy")]
        Task<System.Net.Http.HttpResponseMessage> GetPrivacyPolicy(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get cookie policy
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/policies/cookie")]
        Task<System.Net.Http.HttpResponseMessage> GetCookiePolicy(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get house rules
        /// </summary>
        /// <exception cref="HttpRequestException"> Thrown when fails to send Http request</exception>
        [Get("/policies/houserules/{countryIsoCode}")]
        Task<System.Net.Http.HttpResponseMessage> GetHouseRules(string countryIsoCode, [Query] PagedRequestDto pagedRequest, CancellationToken cancellationToken = default);
    }
}
#pragma warning restore
