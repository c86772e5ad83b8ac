/*
 * Declares retrieval of policy content: booking terms, terms and conditions, privacy and cookie
 * policies, and paged house rules for a country.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Policies;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IPoliciesRemoteService
{
    /// <summary>
    /// Returns a bare Policy rather than a ResponseData, unlike every other member here.
    /// </summary>
    Task<Policy> GetBookingTermsLink(CancellationToken cancellationToken = default);
    
    Task<ResponseData<PolicyPageContent>> GetTermsAndConditions(CancellationToken cancellationToken = default);
    
    Task<ResponseData<PolicyPageContent>> GetPrivacyPolicy(CancellationToken cancellationToken = default);
    Task<ResponseData<PolicyPageContent>> GetCookiePolicy(CancellationToken cancellationToken = default);

    /// <summary>
    /// Paging is driven by the PagedRequest argument, and results come back as a PagedList of
    /// HouseRulesDocument.
    /// </summary>
    Task<ResponseData<PagedList<HouseRulesDocument>>> GetHouseRules(string countryIsoCode,
        PagedRequest pagedRequest, CancellationToken cancellationToken = default);
}
