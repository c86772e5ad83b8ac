// Closes the side menu (a presented flyout) around a page before the page reloads.
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    public static class MenuVisibilityHandler
    {
        /// <summary>
        /// Hides an open flyout menu that holds the page. Returns false when there is no page to
        /// go on with, true otherwise.
        /// </summary>
        public static bool ConcealMenuIfAny(Page page)
        {
            if (page == null)
            {
                return false;
            }

            for (Element element = page; element != null; element = element.Parent)
            {
                if (element is FlyoutPage flyoutPage && flyoutPage.IsPresented)
                {
                    flyoutPage.IsPresented = false;
                }
            }

            return true;
        }
    }
}
