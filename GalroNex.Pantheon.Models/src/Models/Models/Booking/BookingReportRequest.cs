/*
 * Holds booking report options: an optional format type, a from and to date, and a flag for
 * including visits and charges.
 */
using System;
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public class BookingReportRequest
    {
        public ReportFormatType? ReportType { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public bool IncludeVisitsAndCharges { get; set; }
    }
}
