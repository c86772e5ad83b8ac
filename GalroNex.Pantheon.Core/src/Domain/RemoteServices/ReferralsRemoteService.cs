/*
 * Connects the referral feature to the remote referrals API, running each call through the base
 * class's ExecuteAsync with the injected execution policy and exception handler. Results are
 * turned into referral models by MapperFunctions before they reach callers. Outgoing requests are
 * first converted to DTOs by AccountMapper.
 */
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts.Referral;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class ReferralsRemoteService : DataManagerBase, IReferralsRemoteService
    {
        private readonly IReferralsApi _referralsApi;

        public ReferralsRemoteService(IReferralsApi referralsApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _referralsApi = referralsApi;
        }

        public async Task<ResponseData<ReferralConfiguration>> GetReferralConfiguration(CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _referralsApi.GetReferralConfiguration(cancellationToken), MapperFunctions.ToReferralConfiguration);
        }

        public async Task<ResponseData<CreateReferralResponse>> SubmitNewReferral(CreateReferralRequest createReferralRequest, CancellationToken cancellationToken = default)
        {
            // The request is converted to its DTO inside the lambda, so that conversion happens
            // only when ExecuteAsync invokes the call. The result then goes back through
            // MapperFunctions, so callers handle only models in both directions.
            return await ExecuteAsync(() => _referralsApi.SubmitNewReferral(AccountMapper.ToCreateReferralRequestDto(createReferralRequest), cancellationToken), MapperFunctions.ToCreateReferralResponse);
        }
    }
}
