/*
 * Fetches virtual office entitlements and monthly membership usage from the virtual offices API
 * and returns them as ResponseData models. Each remote call goes through ExecuteAsync from
 * DataManagerBase, which runs it under the injected execution policy and exception handler. Only
 * entitlements are cached, in the in-memory cache under a fixed key for ten minutes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Membership;
using GalroNex.Pantheon.Api.PantheonApi.Dto.VirtualOffices;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Models.Models.VirtualOffices;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class VirtualOfficesRemoteService : DataManagerBase, IVirtualOfficesRemoteService
    {
        private readonly IInMemoryCache _inMemoryCache;
        private readonly IVirtualOfficesApi _virtualOfficesApi;

        public VirtualOfficesRemoteService(IVirtualOfficesApi virtualOfficesApi, IInMemoryCache inMemoryCache,
            IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy,
            exceptionHandler)
        {
            _inMemoryCache = inMemoryCache;
            _virtualOfficesApi = virtualOfficesApi;
        }

        public async Task<ResponseData<IEnumerable<VirtualOfficeEntitlement>>> GetVirtualOfficesEntitlements(
            bool useCache, CancellationToken cancellationToken = default)
        {
            IEnumerable<VirtualOfficeEntitlement> cachedResult = null;

            // The cache is read only when useCache is true; with false, the method always fetches
            // from the API.
            if (useCache)
                cachedResult = _inMemoryCache.Get<IEnumerable<VirtualOfficeEntitlement>>(
                    CacheKeyConstants.VirtualOfficesEntitlementsPrefix);

            if (cachedResult == null)
            {
                var result = await ExecuteAsync<IEnumerable<VirtualOfficeEntitlementDto>>(
                    () => _virtualOfficesApi.GetVirtualOfficesEntitlements(cancellationToken));

                // A failed call returns the mapped error response and leaves the cache untouched,
                // so the next call tries the API again.
                if (!result.IsSuccessful)
                    return MapResponse<IEnumerable<VirtualOfficeEntitlementDto>, IEnumerable<VirtualOfficeEntitlement>>(
                        result);

                // If the API returns no data, the result is null, and that null is still stored
                // and returned with status 200.
                cachedResult = result.Data?.ToVirtualOfficeEntitlements();

                // The cache is written even when useCache is false, so a forced fetch also
                // refreshes the cached copy for later calls.
                _inMemoryCache.Set(CacheKeyConstants.VirtualOfficesEntitlementsPrefix, cachedResult,
                    TimeSpan.FromMinutes(10));
            }

            // Cache hits and fresh fetches both report 200, whatever status the underlying API
            // response carried.
            return new ResponseData<IEnumerable<VirtualOfficeEntitlement>>
                {Data = cachedResult, StatusCode = (int) HttpStatusCode.OK};
        }

        public async Task<ResponseData<MembershipUsage>> GetMonthlyUsage(CancellationToken cancellationToken = default)
        {
            // Usage is not cached, so every call reaches the API, and ToMembershipUsage maps the
            // DTO into the model.
            return await ExecuteAsync<MembershipUsageDto, MembershipUsage>(
                () => _virtualOfficesApi.GetVirtualOfficesUsage(cancellationToken),
                MapperFunctions.ToMembershipUsage);
        }
    }
}
