/*
 * One call log entry: ids, start time, duration and reason, plus nested caller, contact and agent
 * records and related links.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog
{
    public sealed class CallLogDto
    {
        public string Id { get; set; }
        public List<RestLinkDto> Links { get; set; }
        public string SaleConfigurationId { get; set; }
        public string AccountId { get; set; }
        /// <summary>
        /// Nullable, so an entry may carry no financial account at all.
        /// </summary>
        public int? FinancialAccountId { get; set; }
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Kept as text, not a TimeSpan, so its format is whatever the filler supplies.
        /// </summary>
        public string Duration { get; set; }
        public string Reason { get; set; }
        public CallerDto Caller { get; set; }
        public CallLogsContactDto Contact { get; set; }
        public AgentDto Agent { get; set; }
    }
}
