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
        TabSelection
    }
}
