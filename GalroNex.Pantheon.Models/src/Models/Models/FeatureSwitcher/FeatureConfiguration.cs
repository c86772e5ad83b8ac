using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.FeatureSwitcher
{
    /// <summary>
    /// One feature switch. IsEnabled defaults to false, so a feature whose flag is never set stays
    /// off.
    /// </summary>
    public sealed class FeatureConfiguration
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isEnabled;
        /// <summary>
        ///     Gets / sets the Id of the feature.
        /// </summary>
        public string Id { 
            get => _id; 
            set => _id = value; 
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the feature is enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
        public bool IsEnabled{ 
            get => _isEnabled; 
            set => _isEnabled = value; 
        }
    }
}
