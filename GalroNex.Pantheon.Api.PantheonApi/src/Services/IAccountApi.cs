/*
 * Refit interface for account endpoints: reading accounts and their centres, handling requests to
 * join an account, and creating or updating company accounts. Each method returns the raw
 * HttpResponseMessage, so callers check the status and deserialize the body. Only some methods
 * accept a CancellationToken.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System.Net.Http;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IAccountApi
    {
        /// <summary>
        /// The {id} route segment is filled from the id argument.
        /// </summary>
        [Get("/Accounts/{id}")]
        Task<HttpResponseMessage> GetAccount(string id, CancellationToken cancellationToken = default);

        [Get("/Accounts/my")]
        Task<HttpResponseMessage> GetMyAccount(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get a list of centres available to the account making the request
        /// </summary>
        /// <param name="page">Page to retrieve in pagination (It's 1 based)</param>
        /// <param name="pageSize">Total centres displayed per page</param>
        /// <returns><see cref="HttpResponseMessage"/></returns>
        [Get("/accounts/centres")]
        Task<HttpResponseMessage> GetCentres([Query] int? page = null, [Query] int? pageSize = null, [Query] bool includeExpired = true);

        /// <summary>
        /// Refit leaves null flags out of the query string, so only the flags that are set are
        /// sent.
        /// </summary>
        [Get("/accounts/centres/all")]
        Task<HttpResponseMessage> GetAllAccountCentres([Query] bool? opsCentres = null, [Query] bool? primary = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Refit flattens the paged request object into query parameters, one per public property.
        /// </summary>
        [Get("/accounts/my/all")]
        Task<HttpResponseMessage> GetAllAccounts([Query] PagedRequestDto pagedRequest);

        [Get("/accounts/my/centres")]
        Task<HttpResponseMessage> GetMyCentres();

        [Get("/AccountAccessRequests")]
        Task<HttpResponseMessage> GetAccountAccessRequests();

        /// <summary>
        /// Approve and reject both use PUT on the same request id and differ only in the last path
        /// segment.
        /// </summary>
        [Put("/AccountAccessRequests/{id}/approve")]
        Task<HttpResponseMessage> ApproveAccountAccessRequest(string id);

        [Put("/AccountAccessRequests/{id}/reject")]
        Task<HttpResponseMessage> RejectAccountAccessRequest(string id);

        [Post("/AccountAccessRequests")]
        Task<HttpResponseMessage> SendJoinAccountRequest([Body] JoinAccountRequestDto profile);

        /// <summary>
        /// The account travels in the body, and optional query values left null are dropped from
        /// the URL.
        /// </summary>
        [Post("/Accounts")]
        Task<HttpResponseMessage> CreateCompanyAccount([Body] AccountDto profile,
            [Query] int? productType = null,
            [Query] int? centreNumber = null,
            [Query] int? productVariant = null,
            [Query] string contactFirstName = null,
            [Query] string contactLastName = null);

        /// <summary>
        /// applyFrom and reissueInvoices are non-nullable, so both always appear in the query.
        /// </summary>
        [Put("/Accounts/{id}")]
        Task<HttpResponseMessage> UpdateCompanyAccount(string id,
            [Body] AccountDto profile,
            [Query] DateTime applyFrom,
            [Query] bool reissueInvoices);

        [Get("/Accounts/status/my")]
        Task<HttpResponseMessage> GetStatus(CancellationToken cancellationToken = default);
    }
}
