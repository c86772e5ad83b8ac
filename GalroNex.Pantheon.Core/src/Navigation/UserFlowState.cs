using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// A saved navigation flow: the tab to select, the pages to push on it and the parameters of
    /// the tab's root page.
    /// </summary>
    public sealed class UserFlowState
    {
        public string TabIndex { get; set; }

        public List<NavigationSegment> NavigationSegments { get; set; } = new List<NavigationSegment>();

        public INavigationParameters TabNavigationParameters { get; set; }
    }
}
