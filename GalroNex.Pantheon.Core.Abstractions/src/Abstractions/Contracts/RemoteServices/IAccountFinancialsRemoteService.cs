/*
 * Remote service contract that fetches an account's fiscal status and validates a tax number using
 * a token and a request object. GetFiscalStatus takes a ResponseStatus named ignoredStatus, which
 * defaults to Unknown.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IAccountFinancialsRemoteService
    {
        Task<ResponseData<FiscalStatus>> GetFiscalStatus(
            string accountId,
            ResponseStatus ignoredStatus = ResponseStatus.Unknown,
            CancellationToken cancellationToken = default);

        Task<ResponseData<TaxNumberValidationResponse>> 
            ValidateTaxNumber(string token, TaxNumberValidationRequest taxNumberValidationRequest);
    }
}
