using System;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// One page of a navigation stack to build or restore: its view model type and the
    /// parameters it is opened with.
    /// </summary>
    public sealed class NavigationSegment
    {
        public Type Model { get; set; }

        public INavigationParameters NavigationParameters { get; set; }

        public NavigationMode Mode { get; set; }

        /// <summary>
        /// The view model's initialize hook runs when the page is built.
        /// </summary>
        public bool ShouldInitialize { get; set; }

        public bool IsDeeplink { get; set; }
    }
}
