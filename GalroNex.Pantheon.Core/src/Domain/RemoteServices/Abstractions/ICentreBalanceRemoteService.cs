using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Transactions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for centre balance remote service
    /// </summary>
    public interface ICentreBalanceRemoteService
    {
        /// <summary>
        /// Performs a payment of a centre online balance
        /// </summary>
        /// <param name="request">Payment request data <see cref="PayCentreBalanceRequest"/></param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing collection of <see cref="PaymentResponse"/></returns>
        Task<ResponseData<IEnumerable<PaymentResponse>>> PayCentreBalance(PayCentreBalanceRequest request);

        /// <summary>
        /// Asynchronously gets session details to pay online balance
        /// </summary>
        /// <param name="centreNumber">Centre Number</param>
        /// <param name="provider">Payment provider</param>
        /// <param name="billingAddress">Billing Address</param>
        /// <param name="isSingleUse">Indicates that payment method should not be stored for future use</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing an enumerable of <see cref="PaymentResponse"/></returns>
        Task<ResponseData<IEnumerable<PaymentResponse>>> InitPayCentreBalance(int centreNumber, PaymentProviderType provider, ExtendedAddress billingAddress, bool isSingleUse = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets details about customer online balance
        /// </summary>
        /// <param name="centres">One or more centres to get balances</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing an enumerable of <see cref="CentreOnlineBalance"/></returns>
        Task<ResponseData<IEnumerable<CentreOnlineBalance>>> GetCentreOnlineBalance(int[] centres, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously downloads statements document file
        /// </summary>
        /// <param name="centreNumbers">Centre numbers</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="countryIsoCode">ISO 3166-1 alpha-2 (two-letter) code</param>
        /// <param name="centreName">Centre name</param>
        /// <param name="formatType">Format of the file in which the report will be generated</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="FileData"/></returns>
        Task<ResponseData<FileData>> DownloadStatementDocuments(int[] centreNumbers, DateTime? startDate, DateTime? endDate, string countryIsoCode, string centreName, ReportFormatType formatType);
    }
}
