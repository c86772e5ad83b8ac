using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable UnusedAutoPropertyAccessor.Global - used by serialization.

namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>
    /// Represents basic information about centre.
    /// </summary>
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public sealed class CentreBase
    {
        /// <summary>
        /// The lightweight form of a centre that carries only the number and the name, separate
        /// from Centre and with no change notification.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _centreNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        /// <summary>
        /// Gets or sets a centre identifier.
        /// </summary>
        public int CentreNumber
        {
            get => _centreNumber;
            set => _centreNumber = value;
        }

        /// <summary>
        /// Null until it is set.
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value;
        }
    }
}
