/*
 * Captures and restores the user's position in the app's navigation. GetUserFlow reads the live
 * stack of the selected tab. SaveUserFlowState turns each page whose view model is IResumable into
 * a PageState and writes the result to the file cache under the "UserFlowState" key.
 * RestoreUserFlowState reads that entry back and rebuilds navigation segments, and
 * ClearUserFlowState deletes it. The tab index comes from the navigation page's TagId, and in a
 * tabbed layout the tab's root page is stored separately as tab parameters, not as a page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Visuals;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;
using ApplicationNavigationPage = GalroNex.Pantheon.Common.Pages.ApplicationNavigationPage;

namespace GalroNex.Pantheon.Common.Services
{
    public sealed class UserFlowBuilder : IUserFlowBuilder
    {
        private readonly IPageTracker _pageTracker;
        private readonly IFileStorageCache _fileStorageCache;

        public UserFlowBuilder(IPageTracker pageTracker,
                               IFileStorageCache fileStorageCache)
        {
            _pageTracker = pageTracker;
            _fileStorageCache = fileStorageCache;
        }

        public UserFlowState GetUserFlow()
        {
            var tabPage = GetSelectedTabPage();

            var navigationSegments = new List<NavigationSegment>();
            // Menu pages are excluded and only pages whose binding context is IResumable
            // contribute; order follows the navigation stack, root first.
            foreach (var page in tabPage.Navigation.NavigationStack.Where(x => !(x.BindingContext is BaseMenuViewModel))
                                        .Where(x => x.BindingContext is IResumable))
            {
                var navigationSegment = (((IView) page).GenericViewModel as IResumable).SaveState();
                navigationSegments.Add(navigationSegment);
            }

            // Nothing is persisted here; the result reflects the stack at the moment of the call.
            return new UserFlowState
            {
                NavigationSegments = navigationSegments,
                TabIndex = tabPage.TagId
            };
        }

        public void SaveUserFlowState()
        {
            ApplicationNavigationPage currentNavigationPage = null;
            IEnumerable<Page> navigationPages = new List<Page>();
            List<ParameterState> tabParameters = null;

            // A navigation main page contributes its whole stack, and a tabbed main page
            // contributes only the selected tab's stack. Any other main page leaves the list
            // empty, so the method returns below without saving.
            if (_pageTracker.MainPage is ApplicationNavigationPage)
            {
                currentNavigationPage = _pageTracker.MainPage as ApplicationNavigationPage;
                navigationPages = currentNavigationPage.Navigation.NavigationStack.AsEnumerable();
            }
            else if (_pageTracker.MainPage is ApplicationTabbedPage)
            {
                currentNavigationPage = (_pageTracker.MainPage as ApplicationTabbedPage)?.CurrentPage as ApplicationNavigationPage;
                // The tab's root page is skipped here because its state goes into tabParameters,
                // which RestoreUserFlowState turns into relative-mode tab navigation parameters.
                navigationPages = currentNavigationPage.Navigation.NavigationStack.Skip(1).AsEnumerable();

                var tabRootPage = currentNavigationPage.Navigation.NavigationStack.First();
                tabParameters = GetParameterStates(GetNavigationSegment(tabRootPage));
            }

            var pageStates = new List<PageState>();
            foreach (var page in navigationPages)
            {
                var navigationSegment = GetNavigationSegment(page);
                // Pages whose view model is not IResumable yield no segment and are left out.
                if (navigationSegment != null)
                {
                    pageStates.Add(new PageState
                    {
                        Type = navigationSegment.Model,
                        Parameters = GetParameterStates(navigationSegment)
                    });
                }
            }

            // With nothing to save, the method returns without touching the cache, so any earlier
            // saved state stays in place.
            if (!pageStates.Any())
            {
                return;
            }

            var userState = new UserState
            {
                Pages = pageStates,
                TabIndex = currentNavigationPage?.TagId,
                TabParameters = tabParameters
            };

            // Passes a two-hour lifetime to the cache along with the state.
            _fileStorageCache.Set("UserFlowState", userState, TimeSpan.FromHours(2));
        }

        public UserFlowState RestoreUserFlowState()
        {
            var userState = _fileStorageCache.Get<UserState>("UserFlowState");

            // No entry, or an entry without pages, means there is nothing to resume, and null is
            // returned.
            if (userState == null || userState.Pages.IsNullOrEmpty())
                return null;

            var navigationSegments = new List<NavigationSegment>();
            foreach (var pageState in userState.Pages)
            {
                var parameters = new NavigationParameters();
                // A page saved without parameters still gets an empty parameter set.
                if (pageState.Parameters != null)
                {
                    foreach (var parameter in pageState.Parameters)
                    {
                        parameters.Add(parameter.Key, parameter.Value);
                    }
                }

                // Every restored segment is marked for initialization and not as a deep link, with
                // NavigationMode.None.
                navigationSegments.Add(new NavigationSegment
                {
                    IsDeeplink = false,
                    ShouldInitialize = true,
                    Mode = NavigationMode.None,
                    Model = pageState.Type,
                    NavigationParameters = parameters
                });
            }

            NavigationParameters tabNavigationParameters = null;
            // Stays null when no tab root was saved, e.g. when the main page was a navigation
            // page.
            if (userState.TabParameters != null)
            {
                tabNavigationParameters = new NavigationParameters {NavigationMode = NavigationMode.Relative};
                foreach (var tabParameter in userState.TabParameters)
                {
                    tabNavigationParameters.Add(tabParameter.Key, tabParameter.Value);
                }
            }

            return new UserFlowState
            {
                TabIndex = userState.TabIndex,
                NavigationSegments = navigationSegments,
                TabNavigationParameters = tabNavigationParameters
            };
        }

        public void ClearUserFlowState()
        {
            _fileStorageCache.Remove("UserFlowState");
        }

        /// <summary>
        /// Returns the main page itself when it is a navigation page. With a tabbed main page,
        /// returns the selected tab only if it is an ApplicationNavigationPage, otherwise null. Any
        /// other main page throws InvalidOperationException.
        /// </summary>
        private ApplicationNavigationPage GetSelectedTabPage()
        {
            var tabbedPage = _pageTracker.MainPage as ApplicationTabbedPage;

            if (tabbedPage == null)
            {
                if (_pageTracker.MainPage is ApplicationNavigationPage page) return page;
                throw new InvalidOperationException();
            }

            return tabbedPage.CurrentPage as ApplicationNavigationPage;
        }

        /// <summary>
        /// Asks the page's view model for its saved segment and returns null when the view model is
        /// not IResumable; the cast to IView throws for pages that do not implement it.
        /// </summary>
        private NavigationSegment GetNavigationSegment(Page page)
        {
            NavigationSegment navigationSegment = null;
            if (((IView) page).GenericViewModel is IResumable reusable)
            {
                navigationSegment = reusable.SaveState();
            }

            return navigationSegment;
        }

        /// <summary>
        /// Converts a segment's parameters to storable key/value pairs, dropping null values: {id:
        /// 7, filter: null} becomes one pair, id = 7. A null segment or null parameter collection
        /// gives null, not an empty list.
        /// </summary>
        private List<ParameterState> GetParameterStates(NavigationSegment segment)
        {
            List<ParameterState> parameterStates = null;
            if (segment != null)
            {
                parameterStates = segment.NavigationParameters
                                         ?.Where(w => w.Value != null)
                                         .Select(s => new ParameterState
                                         {
                                             Key = s.Key,
                                             Value = s.Value
                                         })
                                         .ToList();
            }

            return parameterStates;
        }
    }
}
