/*
 * Works out which page the user is looking at, and which page sits under it, from
 * Application.Current.MainPage. It descends through flyout Detail pages and the selected tab until
 * it reaches a navigation stack or a plain page. Popups are read separately from the
 * Rg.Plugins.Popup stack.
 */
using System.Linq;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Navigation;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Navigation
{
    using Application = Xamarin.Forms.Application;

    public sealed class PageTracker : IPageTracker
    {
        public Page MainPage
        {
            get
            {
                // A read before Application.Current exists throws, and that becomes null here. The
                // setter has no such guard.
                try
                {
                    return Application.Current.MainPage;
                }
                catch
                {
                    return null;
                }
            }
            set => Application.Current.MainPage = value; 
        }
        
        public Page CurrentPage => GetCurrentPage(MainPage);
        public Page CurrentPopup => GetCurrentPopup();
        public Page PreviousPage => GetPreviousPage(MainPage);
        
        private Page GetCurrentPage(Page page)
        {
            switch (page)
            {
                case NavigationPage navigationPage:
                {
                    var stack = navigationPage.Navigation.NavigationStack;

                    // An empty stack leaves the NavigationPage itself as the current page.
                    if (!stack.Any())
                    {
                        return navigationPage;
                    }

                    // The top of the stack is returned as it is. If it is a TabbedPage or
                    // FlyoutPage, this method does not descend into it.
                    return stack.Last();
                }
                case FlyoutPage flyoutPage:
                    return GetCurrentPage(flyoutPage.Detail);
                // A TabbedPage with no selected tab is its own current page; it is not treated as
                // a dead end.
                case TabbedPage tabbedPage when tabbedPage.CurrentPage == null:
                    return tabbedPage;
                case TabbedPage tabbedPage:
                    return GetCurrentPage(tabbedPage.CurrentPage);
                default:
                    return page;
            }
        }

        private Page GetCurrentPopup()
        {
            // Returns the topmost popup that is IToastAware, passing over any other popups above
            // it. Returns null if there is none.
            return PopupNavigation.Instance.PopupStack.LastOrDefault(x => x is IToastAware);
        }
        private Page GetPreviousPage(Page page)
        {
            switch (page)
            {
                case NavigationPage navigationPage:
                {
                    var stack = navigationPage.Navigation.NavigationStack;
                    var count = stack.Count;

                    if (count < 2)
                    {
                        return null;
                    }

                    // Returns the entry just below the top. For a stack [A, B, C], count is 3 and
                    // index 1 gives B. Pages outside a navigation stack have no previous page.
                    return stack[count - 2];
                }
                case FlyoutPage flyoutPage:
                    return GetPreviousPage(flyoutPage.Detail);
                case TabbedPage tabbedPage when tabbedPage.CurrentPage == null:
                    return null;
                case TabbedPage tabbedPage:
                    return GetPreviousPage(tabbedPage.CurrentPage);
                default:
                    return null;
            }
        }
    }
}
