/*
 * Describes one named opening-hours entry for a day, with nullable times and order and a deleted
 * flag.
 */
using System;

namespace GalroNex.Pantheon.Core.Domain.Models.Centres
{
    public class OpeningHours
    {
        public string Id { get; set; }
        public DateTime? ClosingTime { get; set; }
        public string DayOfWeekId { get; set; }
        public string Name { get; set; }
        public DateTime? OpeningTime { get; set; }
        public int? Order { get; set; }
        public bool IsDeleted { get; set; }
    }
}
