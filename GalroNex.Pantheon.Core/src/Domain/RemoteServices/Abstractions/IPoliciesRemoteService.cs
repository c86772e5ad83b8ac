/*
 * Declares remote calls for policy content. Three of them return PolicyPageContent wrapped in
 * ResponseData, and all four accept an optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Policies;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IPoliciesRemoteService
    {
        /// <summary>
        /// Unlike the other calls, this returns a bare Policy with no ResponseData wrapper, so
        /// callers get the Policy itself rather than a result object.
        /// </summary>
        Task<Policy> GetBookingTermsLink(
            CancellationToken cancellationToken = default);

        Task<ResponseData<PolicyPageContent>> GetTermsAndConditions(
            CancellationToken cancellationToken = default);

        Task<ResponseData<PolicyPageContent>> GetPrivacyPolicy(
            CancellationToken cancellationToken = default);

        Task<ResponseData<PolicyPageContent>> GetCookiePolicy(
            CancellationToken cancellationToken = default);
    }
}
