/*
 * Page for the call-answering report view model; it calls VisibleNewContentLoaded on its
 * collection view both when appearing and when back is pressed, each time before the base page
 * handles the event.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using MonkeyCache;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    public sealed partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        /// <summary>
        /// Left empty, so this page applies no responsive size changes of its own.
        /// </summary>
        protected override void AssignResponsiveLayoutSizes()
        {
        }

        protected override void OnAppearing()
        {
            collectionView.VisibleNewContentLoaded();

            base.OnAppearing();
        }

        protected override bool OnBackButtonPressed()
        {
            collectionView.VisibleNewContentLoaded();

            // The base result decides whether back navigation is consumed.
            return base.OnBackButtonPressed();
        }
    }
}
