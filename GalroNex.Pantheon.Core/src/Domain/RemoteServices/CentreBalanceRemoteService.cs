/*
 * Wraps a centre balance API client so callers can pay a centre's balance, read online balances
 * for several centres and download statement files. Both payment methods build a payment request
 * DTO whose notification URLs come from configuration. They then pass the API call and a mapper to
 * the inherited ExecuteAsync. The statement download returns a raw HTTP response, so it does not
 * use that helper. Instead it runs the call through the execution policy itself, copies the body
 * and headers into FileData, and passes any failure to the exception handler before returning it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.PantheonResources.Constants;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Transactions;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Keeps no per-call state; each method builds its own request from its arguments and the
    /// injected configuration.
    /// </summary>
    public sealed class CentreBalanceRemoteService : DataManagerBase, ICentreBalanceRemoteService
    {
        #region Attributes

        /// <summary>
        /// Client that every method calls; all remote work goes through it.
        /// </summary>
        private readonly ICentreBalanceApi _centreBalanceApi;
        /// <summary>
        /// Source of the return, error and expiry page URLs put into payment requests.
        /// </summary>
        private readonly IConfiguration _configuration;

        #endregion

        #region Constructors

        /// <summary>
        /// The execution policy and exception handler go to the base class, which exposes them as
        /// ExecutionPolicy and ExceptionHandler for DownloadStatementDocuments.
        /// </summary>
        public CentreBalanceRemoteService(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, ICentreBalanceApi centreBalanceApi, IConfiguration configuration) :
            base(executionPolicy, exceptionHandler)
        {
            this._centreBalanceApi = centreBalanceApi;
            this._configuration = configuration;
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// PayCentreBalance.
        /// </summary>
        /// <param name="request">request</param>
        /// <returns></returns>
        public async Task<ResponseData<IEnumerable<PaymentResponse>>> PayCentreBalance(PayCentreBalanceRequest request)
        {
            // Any notification URLs produced by the mapper are replaced on the next line by the
            // configured ones.
            var requestDto = request.ToPayCentreBalanceRequestDto();
            // ExpiryUrl reads the error notification key, not a separate expiry key.
            requestDto.NotificationUrls = new NotificationUrlsDto
            {
                ReturnUrl = this._configuration.GetString(ConfigurationKeys.PantheonAccountPaymentReturnPageUrl),
                ErrorUrl = this._configuration.GetString(ConfigurationKeys.PantheonAccountPaymentErrorPageUrl),
                ExpiryUrl = this._configuration.GetString(ConfigurationKeys.PantheonAccountPaymentErrorNotificationUrl)
            };

            // The lambda defers the API call so ExecuteAsync decides when to invoke it; its result
            // is turned into PaymentResponse items by ToInvoicesPaymentResponse. No cancellation
            // token is passed on this path.
            return await this.ExecuteAsync(() => this._centreBalanceApi.PayCentreBalance(requestDto),
                MapperFunctions.ToInvoicesPaymentResponse);

        }

        /// <summary>
        /// InitPayCentreBalance.
        /// </summary>
        /// <param name="financialAccountId">financialAccountId</param>
        /// <param name="provider">provider</param>
        /// <param name="centreNumber">centreNumber</param>
        /// <param name="billingAddress">billingAddress</param>
        /// <param name="isSingleUse">isSingleUse</param>
        /// <param name="cancellationToken">cancellationToken</param>
        /// <returns></returns>
        public async Task<ResponseData<IEnumerable<PaymentResponse>>> InitPayCentreBalance(int financialAccountId,
            PaymentProviderType provider, int centreNumber, ExtendedAddress billingAddress,
            bool isSingleUse = false, CancellationToken cancellationToken = default)
        {
            // Pays with a new card rather than a stored one: PaymentCardId stays null and
            // NewPaymentCard carries the provider, the same three configured URLs and the
            // single-use flag. The provider enum is cast by its numeric value, so both enums must
            // list providers with matching numbers. When billingAddress is null,
            // BillingAddressInfo is null; otherwise its PhoneNumber is also converted.
            var request = new PayCentreBalanceRequestDto
            {
                CentreNumber = centreNumber,
                FinancialAccountId = financialAccountId,
                PaymentCardId = null,
                NotificationUrls = new NotificationUrlsDto
                {
                    ReturnUrl = this._configuration.GetString(ConfigurationKeys.PantheonAccountPaymentReturnPageUrl),
                    ErrorUrl = this._configuration.GetString(ConfigurationKeys.PantheonAccountPaymentErrorPageUrl),
                    ExpiryUrl = this._configuration.GetString(ConfigurationKeys.PantheonAccountPaymentErrorNotificationUrl)
                },
                NewPaymentCard = new InvoiceCreateCardRequestDto
                {
                    PaymentProviderType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentProviderTypeDto)provider,
                    ReturnUrl = this._configuration.GetString(ConfigurationKeys.PantheonAccountPaymentReturnPageUrl),
                    ErrorUrl = this._configuration.GetString(ConfigurationKeys.PantheonAccountPaymentErrorPageUrl),
                    ExpiryUrl = this._configuration.GetString(ConfigurationKeys.PantheonAccountPaymentErrorNotificationUrl),
                    BillingAddressInfo = billingAddress != null
                        ? new CardBillingAddressInfoDto
                        {
                            BillingAddress = billingAddress.ToAddressDto(),
                            PhoneNumber = billingAddress.PhoneNumber.ToPhoneNumberDto()
                        }
                        : null,
                    IsSingleUseCard = isSingleUse
                }
            };

            // Same execution and mapping as PayCentreBalance, but the cancellation token is
            // forwarded to the API.
            return await this.ExecuteAsync(() => this._centreBalanceApi.PayCentreBalance(request, cancellationToken),
                MapperFunctions.ToInvoicesPaymentResponse);

        }

        /// <summary>
        /// GetCentreOnlineBalance.
        /// </summary>
        /// <param name="centres">centres</param>
        /// <param name="cancellationToken">cancellationToken</param>
        /// <returns></returns>
        public async Task<ResponseData<IEnumerable<CentreOnlineBalance>>> GetCentreOnlineBalance(int[] centres, CancellationToken cancellationToken = default)
        {
            // The centre array is passed unchanged, so an empty or null array is left to the API
            // to handle.
            return await this.ExecuteAsync(() => this._centreBalanceApi.GetCentreOnlineBalance(centres, cancellationToken),
                MapperFunctions.ToCentreOnlineBalanceResponse);
        }

        /// <summary>
        /// DownloadStatementDocuments.
        /// </summary>
        /// <param name="centreNumbers">centreNumbers</param>
        /// <param name="startDate">startDate</param>
        /// <param name="endDate">endDate</param>
        /// <param name="countryIsoCode">countryIsoCode</param>
        /// <param name="centreName">centreName</param>
        /// <param name="formatType">formatType</param>
        /// <returns></returns>
        public async Task<ResponseData<FileData>> DownloadStatementDocuments(int[] centreNumbers, DateTime? startDate, DateTime? endDate, string countryIsoCode, string centreName, ReportFormatType formatType)
        {
            // Set on each branch below, so the failure check after the try always has a value.
            ResponseData<FileData> responseData;

            // Any exception from the policy, the request or reading the body lands in the catch
            // and becomes a failed ResponseData instead of propagating.
            try
            {
                //Execute
                var response = await this.ExecutionPolicy.GetPolicies().ExecuteAsync(() =>
                    this._centreBalanceApi.DownloadStatementDocuments(centreNumbers, startDate, endDate,
                        countryIsoCode, centreName, (int)formatType)).ConfigureAwait(false);

                //Try to map and return
                if (response.IsSuccessStatusCode)
                {
                    // Headers are read inside this block because the content is disposed when it
                    // ends.
                    using (var responseContent = response.Content)
                    {
                        // The whole file is buffered in memory before it is returned.
                        var fileBytes = await responseContent.ReadAsByteArrayAsync().ConfigureAwait(false);

                        // FileName comes only from the filename* parameter of Content-Disposition,
                        // so it is null when the server sends only a plain filename. ContentLength
                        // and ContentType can be null as well.
                        responseData = new ResponseData<FileData>
                        {
                            Data = new FileData
                            {
                                Content = fileBytes,
                                ContentLength = responseContent.Headers.ContentLength,
                                ContentType = responseContent.Headers.ContentType?.MediaType,
                                FileName = responseContent.Headers.ContentDisposition?.FileNameStar
                            },
                            StatusCode = (int)response.StatusCode
                        };
                    }
                }
                else
                {
                    //Send status code to be included in UIException
                    responseData = new ResponseData<FileData>((int)response.StatusCode, response.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                // Status code 0 marks a call that produced no HTTP response, with the exception
                // message as the reason.
                responseData = new ResponseData<FileData>(0, ex.Message);
            }

            // Failures are reported to the handler, flagged by whether the status is Offline, and
            // are still returned to the caller. If no handler is set, the report is skipped.
            if (!responseData.IsSuccessful)
                this.ExceptionHandler?.HandleError(responseData.Message, responseData.Status == ResponseStatus.Offline);

            return responseData;
        }

        #endregion
    }
}
