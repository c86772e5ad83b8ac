/*
 * Parameters for a call log report over a date range for one sale configuration, with optional
 * format and contact filters.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog
{
    public sealed class CallLogsReportRequestDto
    {
        public string SaleConfigurationId { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        /// <summary>
        /// Nullable, like IsPremiumCustomer, so "not given" stays distinct from a default enum
        /// value or false.
        /// </summary>
        public CallLogReportRequestReportFormatDto? ReportFormat { get; set; }
        public string SearchText { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactLastName { get; set; }
        public bool? IsPremiumCustomer { get; set; }
        public string Language { get; set; }
    }
}
