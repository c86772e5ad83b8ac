/*
 * Wraps a retainers API client so that each operation is handed to the inherited ExecuteAsync as a
 * delegate, together with a mapper function when a typed result is returned. The result comes back
 * as ResponseData. Domain inputs such as paging, validation and return requests are turned into
 * DTOs before or inside the delegate. Results come back as domain models, or as untyped
 * ResponseData when nothing is mapped. The only state is the injected API client, and no method
 * depends on another having been called first.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Common;
using AvailableBankAccount = GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances.AvailableBankAccount;
using ValidationResponseDto = GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.ValidationResponseDto;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Each public method maps to exactly one call on the API client, and none of them holds
    /// per-call state between invocations.
    /// </summary>
    public sealed class RetainersRemoteService : DataManagerBase, IRetainersRemoteService
    {
        /// <summary>
        /// This is the injected client that every method delegates to; it is assigned once in the
        /// constructor and never replaced.
        /// </summary>
        private readonly IRetainersApi _retainersApi;

        /// <summary>
        /// The execution policy and exception handler go to the base class, whose ExecuteAsync runs
        /// the delegates built below.
        /// </summary>
        public RetainersRemoteService(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, IRetainersApi retainersApi)
            : base(executionPolicy, exceptionHandler) => _retainersApi = retainersApi;

        public async Task<ResponseData<IEnumerable<DepositBalanceCountry>>> GetAccountDepositBalances(
            CancellationToken cancellationToken = default)
        {
            // The API call is wrapped in a lambda, so it is not started here but when ExecuteAsync
            // invokes it; the method-group mapper then converts the DTO sequence to
            // DepositBalanceCountry models.
            return await ExecuteAsync<IEnumerable<DepositBalanceCountryDto>, IEnumerable<DepositBalanceCountry>>(
                () => _retainersApi.GetAccountDepositBalances(cancellationToken),
                MapperFunctions.ToDepositBalanceCountry);
        }

        public async Task<ResponseData> CreateRetainer(IDictionary<string, object> retainer)
        {
            // The retainer dictionary is forwarded without inspection or mapping, so only the
            // untyped ResponseData outcome is returned.
            return await ExecuteAsync(() => _retainersApi.CreateRetainer(retainer));
        }

        public async Task<ResponseData<RetainerConfiguration>> GetRetainerConfiguration(string countryIsoCode,
                                                                                        string paymentOrigin,
                                                                                        string subIsoCode = null,
                                                                                        CancellationToken cancellationToken =
                                                                                            default)
        {
            // The optional subIsoCode is forwarded unchanged, so the default null reaches the API
            // call as null.
            return await ExecuteAsync<RetainerConfigurationDto, RetainerConfiguration>(() => _retainersApi.GetRetainerConfiguration(countryIsoCode,
                                                                                                   paymentOrigin,
                                                                                                   subIsoCode,
                                                                                                   cancellationToken),
                                                                          MapperFunctions.ToRetainerConfiguration);
        }

        public async Task<ResponseData<bool>> HasAnyAccountDepositBalances(CancellationToken cancellationToken = default)
        {
            // Both type arguments are bool and no mapper is supplied, so the API's flag is
            // returned as the result without conversion.
            return await ExecuteAsync<bool, bool>(() => _retainersApi.HasAnyAccountDepositBalances(cancellationToken));
        }

        public async Task<ResponseData<ValidationResponse>> ValidateMandatoryFields(ValidationRequest validationRequest)
        {
            // ToValidationRequestDto runs inside the lambda, so the conversion happens only when
            // ExecuteAsync invokes the delegate.
            return await ExecuteAsync<ValidationResponseDto, ValidationResponse>(() => _retainersApi.ValidateMandatoryFields(validationRequest.ToValidationRequestDto()),
                                                                                 MapperFunctions.ToValidationResponse);
        }

        public async Task<ResponseData<PagedList<AvailableBankAccount>>> GetAvailableBankAccounts(PagedRequest pageRequest,
                                                                                                  CancellationToken
                                                                                                      cancellationToken =
                                                                                                          default)
        {
            // Only Page and PageSize are copied, so a request for page 2 with size 20 produces a
            // DTO carrying exactly 2 and 20.
            PagedRequestDto request = new()
                                      {
                                          Page = pageRequest.Page,
                                          PageSize = pageRequest.PageSize,
                                      };

            // The paged DTO list is converted by ToPagedAvailableBankAccounts into the domain
            // PagedList returned to the caller.
            return await ExecuteAsync<PagedListDto<AvailableBankAccountDto>, PagedList<AvailableBankAccount>>(
                () => _retainersApi.GetAvailableBankAccount(request, cancellationToken),
                MapperFunctions.ToPagedAvailableBankAccounts);
        }

        public async Task<ResponseData> RemoveBankAccount(string id)
        {
            // The id is passed through unchanged, and the outcome carries no payload.
            return await ExecuteAsync(() => _retainersApi.RemoveBankAccount(id));
        }

        public async Task<ResponseData> SubmitRetainerReturnRequest(string centreNumber,
                                                                    string id,
                                                                    bool isPartial,
                                                                    bool isNewRequest,
                                                                    AvailableBankAccountType type)
        {
            // The DTO is built before the delegate, so every field reflects the arguments at call
            // time.
            RetainerReturnRequestDto request = new()
                                               {
                                                   CentreNumber = centreNumber,
                                                   Id = id,
                                                   IsPartial = isPartial,
                                                   IsNewRequest = isNewRequest,
                                                   TypeId = type == default ? (int?) null : (int) type,
                                               };

            // The request is submitted without mapping a response, so callers only learn whether
            // the call succeeded.
            return await ExecuteAsync(() => _retainersApi.SubmitRetainerReturnRequest(request));
        }
    }
}
