/*
 * Carries one availability record: an optional From/To window, open and available flags, a reason
 * text and optional numeric status identifiers.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class AvailabilityInfoDto
    {
        public DateTime? From { get; set; }

        public DateTime? To { get; set; }

        public bool IsAvailable { get; set; }

        public string UnavailableReason { get; set; }

        public int? SalesStatusId { get; set; }

        public int? EndSaleTypeId { get; set; }

        public bool IsOpen { get; set; }
    }
}
