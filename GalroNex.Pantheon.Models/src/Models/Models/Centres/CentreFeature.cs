using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>
    /// Represents a centre feature.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public sealed class CentreFeature
    {
        /// <summary>
        /// A string here, while FeatureIds on a centre are ints, so matching the two needs a
        /// conversion.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        /// <summary>
        /// A flagged feature is still present in the data; callers filter on this flag themselves.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;

        /// <summary>
        /// The unique identifier for the feature.
        /// </summary>
        public string Id
        {
            get => _id;
            set => _id = value;
        }

        /// <summary>
        /// Gets or sets name.
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// Gets or sets whether a feature deleted.
        /// </summary>
        public bool IsDeleted
        {
            get => _isDeleted;
            set => _isDeleted = value;
        }
    }
}
