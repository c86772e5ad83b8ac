/*
 * Holds one centre's entry in an availability result: the centre itself, a distance, two prices
 * and three flags. Each value sits in a private field behind a get/set pair with no validation and
 * no change notification. Reference properties stay null and the flags stay false until a caller
 * or serializer sets them.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Models.Models.Booking;

// ReSharper disable UnusedAutoPropertyAccessor.Global - used by serialization.

namespace GalroNex.Pantheon.Models.Models.Centres
{
    [SuppressMessage("ReSharper", "CollectionNeverQueried.Global")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("Usage", "CA2227:Collection properties should be read only")]
    public sealed class CentreAvailability
    {
        /// <summary>
        /// Hiding the fields from the debugger means each value appears once in the debugger
        /// window, through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Centre _centre;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GalroNex.Pantheon.Models.Models.Common.Distance _distance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Price _lowestPrice;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Price _lowestLocalPrice;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isAvailable;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isProvisional;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isVcSuitable;

        /// <summary>
        /// Centre derives from ObservableObject, but this wrapper does not, so replacing the Centre
        /// here raises no change notification.
        /// </summary>
        public Centre Centre
        {
            get => _centre;
            set => _centre = value;
        }

        /// <summary>
        /// The Distance type is written with its full namespace because this file does not import
        /// the Common namespace. It is a separate value from the double Centre.Distance.
        /// </summary>
        public GalroNex.Pantheon.Models.Models.Common.Distance Distance
        {
            get => _distance;
            set => _distance = value;
        }

        public Price LowestPrice
        {
            get => _lowestPrice;
            set => _lowestPrice = value;
        }

        public Price LowestLocalPrice
        {
            get => _lowestLocalPrice;
            set => _lowestLocalPrice = value;
        }

        public bool IsAvailable
        {
            get => _isAvailable;
            set => _isAvailable = value;
        }

        public bool IsProvisional
        {
            get => _isProvisional;
            set => _isProvisional = value;
        }

        public bool IsVcSuitable
        {
            get => _isVcSuitable;
            set => _isVcSuitable = value;
        }
    }
}
