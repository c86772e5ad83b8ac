using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <summary>
    /// Class responsible for helping setup the tab page state
    /// </summary>
    public static class TabPageStateHelper
    {
        #region Methods

        /// <summary>
        /// Sets if we should be able to interact with the pages
        /// </summary>
        /// <param name="pageTracker"><see cref="IPageTracker" />To get the tabbed page</param>
        /// <param name="isEnabled">boolean to check if page is enabled</param>
        public static void SetIsEnabled(IPageTracker pageTracker, bool isEnabled)
        {
            // Acts only when the main page is a TabbedPage; for any other main page the call does
            // nothing.
            if (pageTracker.MainPage is TabbedPage tabbedPage)
            {
                tabbedPage.IsEnabled = isEnabled;
            }
        }

        #endregion
    }
}
