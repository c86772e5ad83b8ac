// Stand-in for Rg.Plugins.Popup's PopupNavigation (not served by any registry here): only the members this app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupStackNavigation();

        // The popups on screen, last one on top. The host reads PopupStack to draw them.
        sealed class PopupStackNavigation : IPopupNavigation
        {
            readonly List<PopupPage> stack = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack => stack.ToList();

            public Task PushAsync(PopupPage page, bool animate = true)
            {
                if (page == null)
                    throw new ArgumentNullException(nameof(page));
                if (stack.Contains(page))
                    throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again.");

                stack.Add(page);

                // Like the platform part of Rg.Plugins.Popup: the popup hangs under the main page, so resources
                // and Application.PageAppearing reach it.
                page.Parent = Application.Current?.MainPage;
                page.SendAppearing();
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true) =>
                stack.Count == 0
                    ? throw new IndexOutOfRangeException("No page in PopupStack.")
                    : RemovePageAsync(stack[stack.Count - 1], animate);

            public async Task PopAllAsync(bool animate = true)
            {
                if (stack.Count == 0)
                    throw new IndexOutOfRangeException("No page in PopupStack.");

                foreach (var page in stack.AsEnumerable().Reverse().ToList())
                    await RemovePageAsync(page, animate);
            }

            public Task RemovePageAsync(PopupPage page, bool animate = true)
            {
                if (page == null)
                    throw new ArgumentNullException(nameof(page));
                if (!stack.Remove(page))
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already.");

                page.SendDisappearing();
                page.Parent = null;
                return Task.CompletedTask;
            }
        }
    }
}
