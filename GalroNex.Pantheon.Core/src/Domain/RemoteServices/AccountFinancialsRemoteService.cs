/*
 * Wraps calls on the injected IAccountFinancialsApi client in the inherited ExecuteAsync. Each
 * call goes in as a delegate together with a mapper from DTO to model and a ResponseStatus value.
 * For tax-number validation, FiscalStatusMapper converts the request model to its DTO inside the
 * delegate, so that conversion runs only when ExecuteAsync invokes it.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.FiscalStatus;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class AccountFinancialsRemoteService : DataManagerBase, IAccountFinancialsRemoteService
    {
        private readonly IAccountFinancialsApi _accountFinancialsApi;

        public AccountFinancialsRemoteService(IAccountFinancialsApi accountFinancialsApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            _accountFinancialsApi = accountFinancialsApi;
        }

        /// <summary>
        /// Callers pick the ResponseStatus passed to ExecuteAsync. When it is omitted it is
        /// UnprocessableEntity, the value ValidateTaxNumber always uses.
        /// </summary>
        public Task<ResponseData<FiscalStatus>> GetFiscalStatus(string accountId,
                                                                ResponseStatus ignoredStatus = ResponseStatus.UnprocessableEntity,
                                                                CancellationToken cancellationToken = default)
        {
            return ExecuteAsync<FiscalStatusDto, FiscalStatus>(() => _accountFinancialsApi.GetFiscalStatus(accountId, cancellationToken),
                MapperFunctions.ToFiscalStatus, ignoredStatus);
        }

        public Task<ResponseData<TaxNumberValidationResponse>> ValidateTaxNumber(string token, TaxNumberValidationRequest taxNumberValidationRequest)
        {
            // The token reaches the API unchanged beside the mapped request. No cancellation token
            // is taken, and the ResponseStatus argument is fixed rather than caller-supplied.
            return ExecuteAsync<TaxNumberValidationResponseDto, TaxNumberValidationResponse>(() => _accountFinancialsApi.ValidateTaxNumber(token, FiscalStatusMapper.ToTaxNumberValidationRequestDto(taxNumberValidationRequest)),
                MapperFunctions.ToTaxNumberValidationResponse, ResponseStatus.UnprocessableEntity);
        }
    }
}
