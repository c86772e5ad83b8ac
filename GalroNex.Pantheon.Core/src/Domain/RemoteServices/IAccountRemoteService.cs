using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Models;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Accounts;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices;

/// <summary>
/// Remote calls for accounts, their centres and account access requests, plus scheduling the
/// creation or update of company accounts. Every result is wrapped in ResponseData. GetCentres
/// includes expired centres unless includeExpired is false. UpdateCompanyAccount takes the date the
/// change applies from and whether invoices are reissued. Only some of the calls accept a
/// cancellation token, and GetAllAccounts takes its paging values from a PagedRequest.
/// </summary>
public interface IAccountRemoteService
{
    /// <summary>
    /// Gets account information by account ID.
    /// </summary>
    Task<ResponseData<Account>> GetAccount(string id, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets all account centres.
    /// </summary>
    Task<ResponseData<IEnumerable<Centre>>> GetCentres(int? page = default,
        int? pageSize = default,
        bool includeExpired = true,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets mobile user's center 
    /// </summary>
    Task<ResponseData<IEnumerable<Centre>>> GetMyCentres();

    /// <summary>
    /// Gets all account centres.
    /// </summary>
    Task<ResponseData<IEnumerable<Centre>>> GetAllAccountCentres(bool? opsCentres = default,
        bool? primary = default,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets user's account information.
    /// </summary>
    Task<ResponseData<Account>> GetMyAccount(CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets list of all accounts
    /// </summary>
    /// <param name="pagedRequest">Paged request containing pagination values</param>
    Task<ResponseData<PagedList<Account>>> GetAllAccounts(PagedRequest pagedRequest);

    /// <summary>
    /// Gets the pending account access requests made by the user.
    /// </summary>
    Task<ResponseData<IEnumerable<AccountAccessRequest>>> GetAccountAccessRequests();

    /// <summary>
    /// Approve account access requested by the user.
    /// </summary>
    Task<ResponseData<AccountAccessResponse>> ApproveAccountAccessRequest(string id);

    /// <summary>
    /// Rejects an account access requested by the user.
    /// </summary>
    Task<ResponseData> RejectAccountAccessRequest(string id);

    /// <summary>
    /// Sends a request to join an account.
    /// </summary>
    Task<ResponseData<AccountAccessRequest>> SendJoinAccountRequest(JoinAccountRequest request);

    /// <summary>
    /// Schedules creation of a company account.
    /// </summary>
    Task<ResponseData<CreateAccountResponseDto>> CreateCompanyAccount(AccountDto companyAccount);

    /// <summary>
    /// Schedules an update of a company account.
    /// </summary>
    Task<ResponseData<Account>> UpdateCompanyAccount(Account account, DateTime applyFrom, bool reissueInvoices);

    /// <summary>
    /// Gets the status of a schedulled company account.
    /// </summary>
    Task<ResponseData<Status>> GetStatus(CancellationToken cancellationToken = default);
}
