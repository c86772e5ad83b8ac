/*
 * Carries the parameters for requesting a call-log report: the sale configuration, a date span, an
 * output format, search text, the contact's name, a premium-customer flag and a language.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public sealed class CallLogsReportRequest
    {
        public string SaleConfigurationId { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public CallLogReportRequestReportFormat? ReportFormat { get; set; }
        public string SearchText { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactLastName { get; set; }
        public bool? IsPremiumCustomer { get; set; }
        public string Language { get; set; }
    }
}
