#nullable enable
using System;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    /// <summary>
    /// Provides models for the booking cancellation reason lookup
    /// </summary>
    public sealed class BookingCancellation
    {
        /// <summary>
        /// Backing field for <see cref="BookingId"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? bookingId;

        /// <summary>
        /// Backing field for <see cref="MajorReasonId"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? majorReasonId;

        /// <summary>
        /// Backing field for <see cref="MinorReasonId"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? minorReasonId;

        /// <summary>
        /// Backing field for <see cref="CancellationDate"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime cancellationDate;

        /// <summary>
        /// Gets or sets the booking identifier.
        /// </summary>
        /// <value>The booking identifier.</value>
        public string? BookingId
        {
            // The booking id is a string, not a number, and its format is not checked here.
            get => bookingId;
            set => bookingId = value;
        }

        /// <summary>
        /// Gets or sets the major reason identifier.
        /// </summary>
        /// <value>The major reason identifier.</value>
        public int? MajorReasonId
        {
            // Both reason ids are nullable, and null means the id was not set. The minor id is not
            // checked against the major one here.
            get => majorReasonId;
            set => majorReasonId = value;
        }

        /// <summary>
        /// Gets or sets the minor reason identifier.
        /// </summary>
        /// <value>The minor reason identifier.</value>
        public int? MinorReasonId
        {
            get => minorReasonId;
            set => minorReasonId = value;
        }

        /// <summary>
        /// Gets or sets the cancellation date.
        /// </summary>
        /// <value>The cancellation date.</value>
        public DateTime CancellationDate
        {
            // Non-nullable, so an unset date reads as DateTime.MinValue rather than null; its Kind
            // is whatever the assigned value carries.
            get => cancellationDate;
            set => cancellationDate = value;
        }
    }
}
