// Part of the host stand-in for the phone/Android head: starting the app as MainActivity does, and the phone's back key.
using DryIoc;
using GalroNex.Pantheon.Application;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Navigation;

namespace Host
{
    public static class AppStart
    {
        /// <summary>Prepares the head, builds the app through its AppSetup and shows it; returns the first screen.</summary>
        public static string Start()
        {
            Head.Prepare();
            Screen.BackHandler = OnBackPressed;
            return Screen.Start(() => new App(new HostSetup(), "Android"));
        }

        /// <summary>MainActivity.OnBackPressed: the top popup or page first, then back in the app's navigation.</summary>
        static bool OnBackPressed()
        {
            using (var scope = AppContainer.Instance.OpenScope())
            {
                var pageTracker = scope.Resolve<IPageTracker>();
                var page = pageTracker.CurrentPopup ?? pageTracker.CurrentPage;
                if (page != null && page.SendBackButtonPressed())
                    return true;
                if (pageTracker.PreviousPage == null)
                    return false;
                scope.Resolve<INavigationService>().NavigateBackAsync();
                return true;
            }
        }
    }

    public static partial class Program
    {
        static partial void StartApp(ref string screen) => screen = AppStart.Start();
    }
}
