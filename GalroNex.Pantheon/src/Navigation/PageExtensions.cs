/*
 * Sends navigation lifecycle calls (can-leave checks, navigating and navigated events,
 * initialization, teardown) to a page, then to its BindingContext, and walks Xamarin.Forms
 * container pages to reach their children. The page is always called before its binding context,
 * and each call is awaited before the next starts. The navigating-to, navigated-to and initialize
 * calls recurse into the visible child: the first tab, the top of a navigation stack, or a
 * flyout's Detail. Destroy walks every child. The leaving-side events stay on the page they are
 * given.
 */
using System.Linq;
using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Navigation
{
    internal static class PageExtensions
    {
        /// <summary>
        /// A null page counts as allowed to leave. If the page itself implements the check, its
        /// answer is used and the binding context is never asked.
        /// </summary>
        public static Task<bool> CanNavigateFromAsync(this Page page, INavigationParameters navigationParameters)
        {
            if (page == null)
                return Task.FromResult(true);

            if (page is ICanNavigateFromAsyncAware canNavigateFrom)
                return canNavigateFrom.CanNavigateFromAsync(navigationParameters);

            if (page.BindingContext is ICanNavigateFromAsyncAware contextCanNavigateFrom)
                return contextCanNavigateFrom.CanNavigateFromAsync(navigationParameters);

            return Task.FromResult(true);
        }

        /// <summary>
        /// Children are torn down before their container, and stacks and tabs are walked in
        /// reverse. For a navigation stack [A, B, C], the order is C, B, A, then the NavigationPage
        /// itself. Unlike the other methods here, it has no null guard.
        /// </summary>
        public static void Destroy(this Page page)
        {
            switch (page)
            {
                case TabbedPage tabbedPage:
                    {
                        foreach (var childPage in tabbedPage.Children.Reverse())
                            childPage.Destroy();

                        break;
                    }
                case NavigationPage navigationPage:
                    {
                        foreach (var childPage in navigationPage.Navigation.NavigationStack.Reverse())
                            childPage.Destroy();

                        break;
                    }
                case FlyoutPage flyoutPage:
                    {
                        flyoutPage.Flyout.Destroy();
                        flyoutPage.Detail.Destroy();

                        break;
                    }
            }

            // The page is destroyed before its binding context, so the view model is still intact
            // while the page cleans up.
            if (page is IDestructible destructiblePage)
                destructiblePage.Destroy();

            if (page.BindingContext is IDestructible destructibleBindingContext)
                destructibleBindingContext.Destroy();
        }

        /// <summary>
        /// After the page and its context are notified, the call is repeated on the visible child.
        /// Nested containers are reached through recursion.
        /// </summary>
        public static async Task OnNavigatingToAsync(this Page page, INavigationParameters navigationParameters)
        {
            if (page == null)
                return;

            if (page is IOnNavigatingToAwareAsync onNavigatingTo)
                await onNavigatingTo.OnNavigatingToAsync(navigationParameters);

            if (page.BindingContext is IOnNavigatingToAwareAsync contextOnNavigatingTo)
                await contextOnNavigatingTo.OnNavigatingToAsync(navigationParameters);

            switch (page)
            {
                case TabbedPage tabbedPage:
                    {
                        // For a TabbedPage, this takes the first child, not
                        // TabbedPage.CurrentPage. The Any check keeps a page with no tabs from
                        // going further.
                        if (tabbedPage.Children.Any())
                            await tabbedPage.Children.FirstOrDefault().OnNavigatingToAsync(navigationParameters);
                        break;
                    }
                case NavigationPage navigationPage:
                    {
                        // For a NavigationPage with an empty stack, LastOrDefault gives null, and
                        // the recursive call returns at its null guard.
                        await navigationPage.Navigation.NavigationStack.LastOrDefault()
                            .OnNavigatingToAsync(navigationParameters);
                        break;
                    }
                case FlyoutPage flyoutPage:
                    {
                        await flyoutPage.Detail.OnNavigatingToAsync(navigationParameters);
                        break;
                    }
            }

          
        }

        public static async Task OnNavigatedToAsync(this Page page, INavigationParameters navigationParameters)
        {
            if (page == null)
                return;

            // The page and its binding context both receive the page's own token when the page is
            // ICancellationTokenAware. Otherwise they get CancellationToken.None, and the
            // context's own interfaces are not checked for a token.
            if (page is IOnNavigatedToAwareAsync onNavigatedTo)
                await onNavigatedTo.OnNavigatedToAsync(navigationParameters,
                    page is ICancellationTokenAware pageInstance ? pageInstance.CancellationTokenSource.Token : System.Threading.CancellationToken.None);

            if (page.BindingContext is IOnNavigatedToAwareAsync contextOnNavigatedTo)
                await contextOnNavigatedTo.OnNavigatedToAsync(navigationParameters,
                    page is ICancellationTokenAware pageInstance ? pageInstance.CancellationTokenSource.Token : System.Threading.CancellationToken.None);

            switch (page)
            {
                case TabbedPage tabbedPage:
                    {
                        if (tabbedPage.Children.Any())
                            await tabbedPage.Children.FirstOrDefault().OnNavigatedToAsync(navigationParameters);
                        break;
                    }
                case NavigationPage navigationPage:
                    {
                        await navigationPage.Navigation.NavigationStack.LastOrDefault()
                            .OnNavigatedToAsync(navigationParameters);
                        break;
                    }
                case FlyoutPage flyoutPage:
                    {
                        await flyoutPage.Detail.OnNavigatedToAsync(navigationParameters);
                        break;
                    }
            }

            // send the page name to analytics
            using (var scope = DryIoc.ResolverContext.OpenScope(AppContainer.Instance))
            {
                // Each level of the recursion runs this step after its children have finished.
                // Take a FlyoutPage whose Detail is a NavigationPage with stack [A, B]. Screen
                // views are sent for B, then the NavigationPage, then the FlyoutPage. Each one
                // uses a new DryIoc scope on AppContainer.Instance, which is disposed right away.
                var analytics = scope.Resolve<IAnalyticsService>();
                
                analytics.ScreenViewTelemetry(page);
            }
            
            
        }

        /// <summary>
        /// Only the given page and its binding context are notified; child pages are not visited.
        /// </summary>
        public static async Task OnNavigatingFromAsync(this Page page, INavigationParameters navigationParameters)
        {
            if (page == null)
                return;
           
            if (page is IOnNavigatingFromAwareAsync pageOnNavigatingFrom)
                await pageOnNavigatingFrom.OnNavigatingFromAsync(navigationParameters);

            if (page.BindingContext is IOnNavigatingFromAwareAsync contextOnNavigatingFrom)
                await contextOnNavigatingFrom.OnNavigatingFromAsync(navigationParameters);
        }

        public static async Task OnNavigatedFromAsync(this Page page, INavigationParameters navigationParameters)
        {
            if (page == null)
                return;
            
            if (page is IOnNavigatedFromAwareAsync pageOnNavigatedFrom)
                await pageOnNavigatedFrom.OnNavigatedFromAsync(navigationParameters);

            if (page.BindingContext is IOnNavigatedFromAwareAsync contextOnNavigatedFrom)
                await contextOnNavigatedFrom.OnNavigatedFromAsync(navigationParameters);
        }
        
        /// <summary>
        /// This follows the same page-then-context order as navigating-to. The difference is that a
        /// TabbedPage initializes every child in order, not only the first.
        /// </summary>
        public static async Task InitializeAsync(this Page page, INavigationParameters navigationParameters)
        {
            if (page == null)
                return;
           
            if (page is IInitializeAwareAsync pageOnNavigatingFrom)
                await pageOnNavigatingFrom.InitializeAwareAsync(navigationParameters);

            if (page.BindingContext is IInitializeAwareAsync contextOnNavigatingFrom)
                await contextOnNavigatingFrom.InitializeAwareAsync(navigationParameters);

            switch (page)
            {
                case TabbedPage tabbedPage:
                {
                    foreach (var childPage in tabbedPage.Children)
                        await childPage.InitializeAsync(navigationParameters);

                    break;
                }
                case NavigationPage navigationPage:
                {
                    await navigationPage.Navigation.NavigationStack.LastOrDefault()
                        .InitializeAsync(navigationParameters);
                    break;
                }
                case FlyoutPage flyoutPage:
                {
                    await flyoutPage.Detail.InitializeAsync(navigationParameters);
                    break;
                }
            }
        }
    }
}
