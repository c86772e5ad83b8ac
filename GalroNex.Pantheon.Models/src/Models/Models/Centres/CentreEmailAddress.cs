using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable UnusedAutoPropertyAccessor.Global - used by serialization.

namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>
    /// Represents a centre email address.
    /// </summary>
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods")]
    public sealed class CentreEmailAddress
    {
        /// <summary>
        /// Null until it is set; the format is not checked.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _email;

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        public string Email
        {
            get => _email;
            set => _email = value;
        }
    }

    // ReSharper restore UnusedAutoPropertyAccessor.Global
}
