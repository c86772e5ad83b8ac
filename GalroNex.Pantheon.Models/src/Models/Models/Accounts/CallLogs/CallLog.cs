/*
 * Describes one logged call: its identifiers, start time, duration and reason, with the caller,
 * the contact and an agent each held as a nested object.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public sealed class CallLog
    {
        public string Id { get; set; }
        public List<RestLink> Links { get; set; }
        public string SaleConfigurationId { get; set; }
        public string AccountId { get; set; }
        /// <summary>
        /// Nullable, so a call may carry no financial account.
        /// </summary>
        public int? FinancialAccountId { get; set; }
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Duration is held as text rather than as a TimeSpan.
        /// </summary>
        public string Duration { get; set; }
        public string Reason { get; set; }
        public Caller Caller { get; set; }
        public CallLogsContact Contact { get; set; }
        public Agent Agent { get; set; }
    }
}
