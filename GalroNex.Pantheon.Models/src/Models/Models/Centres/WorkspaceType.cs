#nullable enable
using System;

namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>
    /// Represents a workspace type.
    /// </summary>
    public sealed class WorkspaceType
    {
        /// <summary>
        /// The id of the workspace type
        /// </summary>
        /// <value>A number</value>
        public long Id { get; set; }

        /// <summary>
        /// The name of the workspace type
        /// </summary>
        /// <value>A string</value>
        public string? Name { get; set; }

        /// <summary>
        /// The minimum number of people
        /// </summary>
        /// <value>A number</value>
        public long MinNumberOfPeople { get; set; }

        /// <summary>
        /// The maximum number of people
        /// </summary>
        /// <value>A number</value>
        public long MaxNumberOfPeople { get; set; }

        /// <summary>
        /// The minimum booking duration
        /// </summary>
        /// <value>A timespan</value>
        public TimeSpan MinBookingDuration { get; set; }

        /// <summary>
        /// The booking duration increment
        /// </summary>
        /// <value>A timespan</value>
        public TimeSpan BookingDurationIncrement { get; set; }

        /// <summary>
        /// The type name
        /// </summary>
        /// <value>A string</value>
        public string? TypeName { get; set; }
    }
}
