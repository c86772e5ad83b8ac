/*
 * Holds an optional default, minimum and maximum head count, used as the values of
 * CentreAvailabilitySearchDefaults.NumberOfPeoplePerProduct, with null meaning that bound is
 * absent. Nothing checks Min <= Default <= Max, so Min 5 with Max 2 is stored as given.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace GalroNex.Pantheon.Models.Models.Centres
{
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("Usage", "CA2227:Collection properties should be read only")]
    public sealed class CentreAvailabilitySearchNumberOfPeople
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _default;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _min;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _max;


        public int? Default
        {
            get => _default;
            set => _default = value;
        }

        public int? Min
        {
            get => _min;
            set => _min = value;
        }

        public int? Max
        {
            get => _max;
            set => _max = value;
        }

    }
}
