/*
 * Pairs one page of CentreAvailability results with the details of the search starting point, so
 * both travel as a single object. Both properties are null until set, and nothing here ties the
 * distances in PagedResult to SearchStartingPoint.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Models.Models.Common;

// ReSharper disable UnusedAutoPropertyAccessor.Global - used by serialization.

namespace GalroNex.Pantheon.Models.Models.Centres
{
    [SuppressMessage("ReSharper", "CollectionNeverQueried.Global")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("Usage", "CA2227:Collection properties should be read only")]
    public sealed class CentreAvailabilityWithGeocoding
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StartingPointDetails _searchStartingPoint;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PagedList<CentreAvailability> _pagedResult;


        public StartingPointDetails SearchStartingPoint
        {
            get => _searchStartingPoint;
            set => _searchStartingPoint = value;
        }

        public PagedList<CentreAvailability> PagedResult
        {
            get => _pagedResult;
            set => _pagedResult = value;
        }
    }
}
