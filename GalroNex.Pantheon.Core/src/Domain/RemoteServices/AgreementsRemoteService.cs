/*
 * Adapts the agreements API for the core layer: each public method wraps one call on the injected
 * IAgreementsApi in the ExecuteAsync helper inherited from DataManagerBase, which is built from
 * the execution policy and exception handler given to the constructor. Domain inputs are first
 * turned into DTOs with AgreementsMapper. Four of the five methods pass a MapperFunctions
 * converter that shapes the API result into a ResponseData value. Apart from the API reference, no
 * state is kept between calls.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class AgreementsRemoteService : DataManagerBase, IAgreementsRemoteService
    {
        private readonly IAgreementsApi _agreementsApi;

        public AgreementsRemoteService(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, IAgreementsApi agreementsApi)
            : base(executionPolicy, exceptionHandler)
        {
            _agreementsApi = agreementsApi;
        }

        public async Task<ResponseData<IEnumerable<AgreementSummaryResponse>>> GetProductAndServiceSummary(
            bool includeServiceCategory,
            bool isActive = true,
            DateTime? fromDate = null,
            DateTime? toDate = null,
            CancellationToken cancellationToken = default)
        {
            // The API call sits in a lambda rather than being awaited here, so it starts only when
            // ExecuteAsync invokes it.
            var responseData = await ExecuteAsync(
                () => _agreementsApi.GetProductAndServiceSummary(includeServiceCategory, isActive, fromDate, toDate, cancellationToken),
                MapperFunctions.ToAgreementSummaryListResponse);

            return responseData;
        }

        public async Task<ResponseData<ProductResponse>> GetProductDetails(
            int centreNumber,
            int productTypeId,
            bool? isTerminable = default,
            CancellationToken cancellationToken = default)
        {
            // A null isTerminable, the default, is forwarded unchanged to the API.
            var responseData = await ExecuteAsync(() => _agreementsApi.GetProductDetails(
                centreNumber,
                productTypeId,
                isTerminable,
                cancellationToken),
                MapperFunctions.ToProductResponse);

            return responseData;
        }

        public async Task<ResponseData<ProductDetailsResponseWithPagination>> GetProductDetailsPaged(
            ProductDetailsRequest productDetailsRequest,
            CancellationToken cancellationToken = default)
        {
            // The request is converted to its DTO inside the lambda, so the conversion also runs
            // only when ExecuteAsync invokes it.
            var responseData = await ExecuteAsync(() => _agreementsApi.GetProductDetailsPaged(
                AgreementsMapper.ToProductDetailsRequestDto(productDetailsRequest), cancellationToken),
                MapperFunctions.ToProductDetailsPaginationResponse);

            return responseData;
        }

        public async Task<ResponseData<TerminationEnquiryResponse>> TerminateAgreements(IEnumerable<Product> products)
        {
            // Select is lazy, so each product is mapped only when the resulting sequence is
            // enumerated. Unlike the calls above, this method takes no cancellation token.
            var responseData = await ExecuteAsync(() => _agreementsApi.TerminateAgreements(
                    products.Select(AgreementsMapper.ToProductDto)),
                MapperFunctions.ToTerminationEnquiryResponse);

            return responseData;
        }

        public Task<ResponseData<bool>> ConfirmAgreementsTerminations(IEnumerable<TerminationEnquiry> terminations, bool? isBusinessContinuityAccepted = default)
        {
            // The task from ExecuteAsync is returned without awaiting it, and no mapper is passed,
            // only the bool result type. IsBCAccepted stays null when the caller omits the flag.
            return ExecuteAsync<bool>(() => _agreementsApi.ConfirmAgreementsTermination(
                new AgreementTerminationConfirmationRequestDto
                {
                    IsBCAccepted = isBusinessContinuityAccepted,
                    TerminationEnquiries = terminations.Select(AgreementsMapper.ToTerminationEnquiryDto)
                }));
        }
    }
}
