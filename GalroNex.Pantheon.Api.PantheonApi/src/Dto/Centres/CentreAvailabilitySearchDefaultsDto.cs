/*
 * Holds the starting values for an availability search: workspace type, head count, start and end
 * time, a duration with its step size, and how far ahead a reservation may reach.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class CentreAvailabilitySearchDefaultsDto
    {
        public int WorkspaceTypeId { get; set; }

        public int NumberOfPeople { get; set; }

        public DateTime StartTime { get; set; }

        public TimeSpan Duration { get; set; }

        public TimeSpan DurationIncrement { get; set; }

        public TimeSpan MaximumAdvanceReservation { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Each int key maps to that product's optional default, minimum and maximum head count.
        /// </summary>
        public IDictionary<int, CentreAvailabilitySearchNumberOfPeopleDto> NumberOfPeoplePerProduct { get; set; }
    }
}
