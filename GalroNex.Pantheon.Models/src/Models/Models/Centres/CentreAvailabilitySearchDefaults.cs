/*
 * Groups default values for a centre availability search. These are a workspace type id, a head
 * count, start and end times, a default duration with its increment, a maximum advance reservation
 * span, and head-count ranges per product. All are plain get/set pairs. No code here relates the
 * values to each other, for example EndTime being after StartTime or Duration being a multiple of
 * DurationIncrement.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable UnusedAutoPropertyAccessor.Global - used by serialization.

namespace GalroNex.Pantheon.Models.Models.Centres
{
    [SuppressMessage("ReSharper", "CollectionNeverQueried.Global")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("Usage", "CA2227:Collection properties should be read only")]
    public sealed class CentreAvailabilitySearchDefaults
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _workspaceTypeId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _numberOfPeople;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _startTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan _duration;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan _durationIncrement;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan _maximumAdvanceReservation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _endTime;
        /// <summary>
        /// Has no initializer, so it is null until set; readers must allow for null as well as for
        /// keys that are absent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDictionary<int, CentreAvailabilitySearchNumberOfPeople> _numberOfPeoplePerProduct;


        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => _workspaceTypeId = value;
        }

        /// <summary>
        /// This single non-nullable count sits alongside the per-product entries, and nothing in
        /// this class chooses between them.
        /// </summary>
        public int NumberOfPeople
        {
            get => _numberOfPeople;
            set => _numberOfPeople = value;
        }

        /// <summary>
        /// Gets or sets default start time.
        /// <remarks>Only hours and minutes.</remarks>
        /// </summary>
        public DateTime StartTime
        {
            get => _startTime;
            set => _startTime = value;
        }

        public TimeSpan Duration
        {
            get => _duration;
            set => _duration = value;
        }

        /// <summary>
        /// Like Duration and MaximumAdvanceReservation, this is TimeSpan.Zero until set.
        /// </summary>
        public TimeSpan DurationIncrement
        {
            get => _durationIncrement;
            set => _durationIncrement = value;
        }

        public TimeSpan MaximumAdvanceReservation
        {
            get => _maximumAdvanceReservation;
            set => _maximumAdvanceReservation = value;
        }

        /// <summary>
        /// Gets or sets default end time.
        /// <remarks>Only hours and minutes.</remarks>
        /// </summary>
        public DateTime EndTime
        {
            get => _endTime;
            set => _endTime = value;
        }

        public IDictionary<int, CentreAvailabilitySearchNumberOfPeople> NumberOfPeoplePerProduct
        {
            get => _numberOfPeoplePerProduct;
            set => _numberOfPeoplePerProduct = value;
        }
    }
}
