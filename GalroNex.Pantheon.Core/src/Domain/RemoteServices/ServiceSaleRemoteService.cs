/*
 * Forwards service-sale requests to the injected sale API, running each call through the inherited
 * ExecuteAsync so that the execution policy and exception handler given to the base class apply,
 * with results returned as ResponseData. Only the details query maps data in both directions: the
 * request becomes a DTO before the call, and the paged DTO result is mapped back to a PagedList of
 * Service.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class ServiceSaleRemoteService : DataManagerBase, IServiceSaleRemoteService
    {
        private readonly IServiceSaleApi serviceSaleApi;

        public ServiceSaleRemoteService(
            IExecutionPolicy executionPolicy, 
            IExceptionHandler exceptionHandler, 
            IServiceSaleApi serviceSaleApi
            ) : base(executionPolicy, exceptionHandler)
        {
            this.serviceSaleApi = serviceSaleApi;
        }

        public async Task<ResponseData<PagedList<Service>>> GetServiceDetails(ServiceDetailsRequest serviceDetailsRequest, CancellationToken cancellationToken = default)
        {
            // ToDto is called inside the lambda, so the request is converted only when the
            // delegate is invoked; the cancellation token reaches only the API call, not
            // ExecuteAsync.
            return await this.ExecuteAsync<PagedListDto<ServiceDto>, PagedList<Service>>(
                () => this.serviceSaleApi.GetServiceDetails(serviceDetailsRequest.ToDto(), cancellationToken),
                MapperFunctions.ToServicePagedList);
        }

        public async Task<ResponseData> DeleteSale(IEnumerable<string> saleIds)
        {
            // Both delete methods pass their arguments to the API unchanged and accept no
            // cancellation token.
            return await this.ExecuteAsync(() => this.serviceSaleApi.DeleteSale(saleIds));
        }

        public async Task<ResponseData> DeleteAllServices(int centreNumber, int categoryId)
        {
            return await this.ExecuteAsync(() => this.serviceSaleApi.DeleteAllServices(centreNumber, categoryId));
        }
    }
}
