namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    using Abstractions.Base;
    using Abstractions.Contracts.RemoteServices;
    using Abstractions.Data;
    using Api.PantheonApi.Services;
    using Common.Managers;
    using Mappers;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The Order Services Remote Service Class.
    /// </summary>
    /// <seealso cref="DataManagerBase" />
    /// <seealso cref="IOrderServicesRemoteService" />
    public sealed class OrderServicesRemoteService : DataManagerBase, IOrderServicesRemoteService
    {
        /// <summary>
        /// All calls go through ExecuteAsync from the base class, so retries and error handling
        /// follow the shared execution policy.
        /// </summary>
        private readonly IOrderServicesApi orderServicesApi;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderServicesRemoteService" /> class.
        /// </summary>
        /// <param name="orderServicesApi">the order services API.</param>
        /// <param name="executionPolicy">The execution policy.</param>
        /// <param name="exceptionHandler">The exception handler.</param>
        public OrderServicesRemoteService(
            IOrderServicesApi orderServicesApi,
            Common.Abstractions.IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            this.orderServicesApi = orderServicesApi;
        }

        /// <summary>
        /// Retrieves the order services catalog.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        public async Task<ResponseData<List<Models.Models.Accounts.ProductsAndServices.OrderServicesGroup>>> GetOrderServicesCatalog(
            CancellationToken cancellationToken = default)
        {
            // The mapper converts the API payload into the catalogue groups, and the ResponseData
            // carries either that result or the failure.
            return await this.ExecuteAsync(
                () => this.orderServicesApi.GetOrderServicesCatalog(cancellationToken),
                MapperFunctions.ToOrderServicesGroup);
        }

        /// <summary>
        /// Submits the order services enquiry.
        /// </summary>
        /// <param name="enquiry">The order services enquiry.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        public async Task<ResponseData> SubmitServicesEnquiry(Models.Models.Accounts.ProductsAndServices.OrderServicesEnquiry enquiry, CancellationToken cancellationToken = default)
        {
            // The enquiry is turned into its transfer object inside the lambda, so a retry by the
            // policy maps it again; a null enquiry fails at that point. No mapper is given because
            // only success or failure is returned.
            return await this.ExecuteAsync(
                () => this.orderServicesApi.SubmitServicesEnquiry(enquiry.ToOrderServicesEnquiryDto(), cancellationToken));
        }
    }
}
