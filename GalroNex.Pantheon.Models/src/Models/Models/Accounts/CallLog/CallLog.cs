/*
 * Data for one logged call: the sale configuration, account and optional financial account it
 * belongs to, start time, duration held as text, reason, and the caller, contact and agent
 * involved.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog
{
    public class CallLog
    {
        public string Id { get; set; }

        /// <summary>
        /// Newtonsoft skips this property in both directions, so links are never written to or read
        /// from JSON.
        /// </summary>
        [JsonIgnore]
        public List<RestLink> Links { get; set; }

        public string SaleConfigurationId { get; set; }

        public string AccountId { get; set; }

        public int? FinancialAccountId { get; set; }

        public DateTime StartDate { get; set; }

        public string Duration { get; set; }

        public string Reason { get; set; }

        public Caller Caller { get; set; }

        public CallLogsContact Contact { get; set; }

        public Agent Agent { get; set; }
    }
}
