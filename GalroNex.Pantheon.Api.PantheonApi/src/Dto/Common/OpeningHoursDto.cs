/*
 * Describes one named opening-hours entry for a day, with optional opening and closing times, an
 * optional sort order and a deleted flag.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public sealed class OpeningHoursDto
    {
        public string Id { get; set; } = default!;

        public DateTime? ClosingTime { get; set; }

        public string DayOfWeekId { get; set; } = default!;

        public string Name { get; set; } = default!;

        public DateTime? OpeningTime { get; set; }

        public int? Order { get; set; }

        public bool IsDeleted { get; set; }
    }
}
