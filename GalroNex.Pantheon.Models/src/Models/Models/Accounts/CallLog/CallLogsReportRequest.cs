/*
 * Carries the parameters for a call log report request: the sale configuration, a date window, the
 * output format, free-text search, contact name, a premium-customer flag and a language.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog
{
    public class CallLogsReportRequest
    {
        public string SaleConfigurationId { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        /// <summary>
        /// Nullable, so a request can leave the output format unset.
        /// </summary>
        public CallLogReportRequestReportFormat? ReportFormat { get; set; }

        public string SearchText { get; set; }

        public string ContactFirstName { get; set; }

        public string ContactLastName { get; set; }

        public bool? IsPremiumCustomer { get; set; }

        public string Language { get; set; }
    }
}
