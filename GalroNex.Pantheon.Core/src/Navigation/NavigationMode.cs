namespace GalroNex.Pantheon.Core.Navigation
{
    public enum NavigationMode
    {
        /// <summary>
        /// How a page was reached, read through INavigationParameters.NavigationMode.
        /// </summary>
        Push,
        PushModal,
        Replace,
        Back,
        Set,
        TabSelection,
        /// <summary>
        /// No navigation (a restored segment), and an update of a tab root in place.
        /// </summary>
        None,
        Relative,
        /// <summary>
        /// The names the navigation service sets, same values as the ones view models test.
        /// </summary>
        New = Push,
        Forward = Push,
        Modal = PushModal,
        TabSelected = TabSelection
    }
}
