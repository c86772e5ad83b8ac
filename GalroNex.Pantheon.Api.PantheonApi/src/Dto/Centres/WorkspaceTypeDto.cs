/*
 * Workspace type with an id and name, a minimum and maximum people count held as longs, and a
 * minimum booking duration and duration increment as TimeSpans.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class WorkspaceTypeDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long MinNumberOfPeople { get; set; }
        public long MaxNumberOfPeople { get; set; }
        public TimeSpan MinBookingDuration { get; set; }
        public TimeSpan BookingDurationIncrement { get; set; }
    }
}
