#nullable enable
using System.Collections.Generic;
using System.Diagnostics;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    /// <summary>
    /// Provides the request model to add or amend existing services, and the quantities for them
    /// </summary>
    public sealed class AddOrAmendServicesRequest
    {
        /// <summary>
        /// Backing field for <see cref="RequestedServices"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<ServiceReservation>? requestedServices;

        /// <summary>
        /// Backing field for <see cref="Notes"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? notes;

        /// <summary>
        /// Gets or sets the requested services.
        /// </summary>
        /// <value>The requested services list.</value>
        public IEnumerable<ServiceReservation>? RequestedServices
        {
            // Stored as given. If the sequence is lazy, each enumeration runs it again, so it can
            // yield different items between reads.
            get => requestedServices;
            set => requestedServices = value;
        }

        /// <summary>
        /// Gets or sets the booking notes.
        /// </summary>
        /// <value>The booking notes.</value>
        public string? Notes
        {
            // No length or content rule is applied to the notes here.
            get => notes;
            set => notes = value;
        }
    }
}
