/*
 * Holds a booking report's date range, optional output format and a flag for including visits and
 * charges.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public class BookingReportRequestDto
    {
        public ReportFormatTypeDto? ReportType { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public bool IncludeVisitsAndCharges { get; set; }
    }
}
