#nullable enable
using System.Diagnostics;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.CallDivert
{
    /// <summary> Entities of Call Divert value </summary>
    public sealed class Divert
    {
        /// <summary>
        /// Backing field for <see cref="Type"/>.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private CallDivertPhoneType type;

        /// <summary>
        /// Backing field for <see cref="Country"/>.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Country? country;

        /// <summary>
        /// Backing field for <see cref="Value"/>.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string? value;

        /// <summary>
        /// Gets or sets the type
        /// </summary>
        /// <value>The type.</value>
        public CallDivertPhoneType Type
        {
            // Until it is set, Type holds the enum's zero value.
            get => type;
            set => type = value;
        }

        /// <summary>
        /// Gets or sets the country
        /// </summary>
        /// <value>The country.</value>
        public Country? Country
        {
            get => country;
            set => country = value;
        }

        /// <summary>
        /// Gets or sets the value
        /// </summary>
        /// <value>The value.</value>
        public string? Value
        {
            get => value;
            // The setter's implicit parameter is also named value, so this. is needed to reach the
            // field. Without it the setter would assign the parameter to itself.
            set => this.value = value;
        }
    }
}
