/*
 * Remote service contract for accounts and their centres. It fetches an account by id or the
 * caller's own, lists centres paged or in full, and handles access requests: list, approve, reject
 * and send join. It also creates and updates company accounts and reads a status.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IAccountRemoteService
    {
        Task<ResponseData<Account>> GetAccount(string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// page and pageSize default to null and includeExpired to true, so a call with no
        /// arguments includes expired centres.
        /// </summary>
        Task<ResponseData<IEnumerable<Centre>>> GetCentres(
            int? page = null, 
            int? pageSize = null,
            bool includeExpired = true,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Both filters are nullable and default to null.
        /// </summary>
        Task<ResponseData<IEnumerable<Centre>>> GetAllAccountCentres(bool? opsCentres = null, bool? primary = null,
            CancellationToken cancellationToken = default);

        Task<ResponseData<Account>> GetMyAccount(CancellationToken cancellationToken = default);
        Task<ResponseData<IEnumerable<AccountAccessRequest>>> GetAccountAccessRequests();
        Task<ResponseData<AccountAccessResponse>> ApproveAccountAccessRequest(string id);
        Task<ResponseData> RejectAccountAccessRequest(string id);
        Task<ResponseData<AccountAccessRequest>> SendJoinAccountRequest(JoinAccountRequest request);
        Task<ResponseData<CreateAccountResponse>> CreateCompanyAccount(Account companyAccount);
        
        /// <summary>
        /// This overload adds a nullable product type, centre number and product variant, plus
        /// contact first and last names that default to null.
        /// </summary>
        Task<ResponseData<CreateAccountResponse>> CreateCompanyAccount(Account companyAccount, ProductType? productType,
            int? centreNumber, int? productVariant, string contactFirstName = null, string contactLastName = null);
        /// <summary>
        /// applyFrom and reissueInvoices have no defaults, so every update must supply both.
        /// </summary>
        Task<ResponseData<Account>> UpdateCompanyAccount(Account account, DateTime applyFrom, bool reissueInvoices);
        Task<ResponseData<Status>> GetStatus(CancellationToken cancellationToken = default);
    }
}
