/*
 * Remote service contract for centre balances. It reads online balances for a set of centres,
 * starts and makes a balance payment, and downloads statement documents.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Transactions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface ICentreBalanceRemoteService
    {
        Task<ResponseData<IEnumerable<PaymentResponse>>> PayCentreBalance(PayCentreBalanceRequest request);

        /// <summary>
        /// Starts a payment for one centre and financial account with a chosen provider and billing
        /// address, and isSingleUse defaults to false.
        /// </summary>
        Task<ResponseData<IEnumerable<PaymentResponse>>> InitPayCentreBalance
            (int financialAccountId, PaymentProviderType provider, int centreNumber, ExtendedAddress billingAddress, bool isSingleUse = false, CancellationToken cancellationToken = default);

        Task<ResponseData<IEnumerable<CentreOnlineBalance>>> GetCentreOnlineBalance(int[] centres,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Both dates are nullable, and the format type is passed with the centre numbers, country
        /// code and centre name to get the returned file data.
        /// </summary>
        Task<ResponseData<FileData>> DownloadStatementDocuments(int[] centreNumbers, DateTime? startDate,
            DateTime? endDate, string countryIsoCode, string centreName, ReportFormatType formatType);
    }
}
