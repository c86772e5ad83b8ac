/*
 * Holds a link as an href string and a rel value typed as object.
 */
namespace GalroNex.Pantheon.Models.Models.Policies
{
    using System.Diagnostics;

    public sealed class Policy
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _href;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _rel;

        /// <summary>
        /// The property names are lower case, and anything matching members by name sees them
        /// exactly as written.
        /// </summary>
        public string href
        {
            get => _href;
            set => _href = value;
        }

        /// <summary>
        /// Because rel is typed object, any value is accepted, and callers must check its type
        /// before use.
        /// </summary>
        public object rel
        {
            get => _rel;
            set => _rel = value;
        }
    }
}
