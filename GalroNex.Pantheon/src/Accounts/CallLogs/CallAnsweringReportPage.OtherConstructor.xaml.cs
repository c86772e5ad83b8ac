/*
 * Builds the call answering report page in code rather than XAML. A collection view shows the view
 * model's Items, loads more rows through LoadMoreCommand, follows its scrolling flag and shows
 * NoResultsText when empty. That view sits inside a pull-to-refresh view tied to RefreshCommand
 * and IsRefreshing.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Resources;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using CallAnsweringReportPageViewModel = GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs.CallAnsweringReportPageViewModel;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        public CallAnsweringReportPage()
        {
            root = this;

            collectionView = new CustomCollectionView();
            // Binding the context to "." keeps it in step with the view model the page inherits,
            // so the property-name paths below resolve against it.
            collectionView.SetBinding(BindingContextProperty, ".");
            collectionView.SetBinding(CustomCollectionView.IsScrollingEnabledProperty, nameof(CallAnsweringReportPageViewModel.IsCollectionViewScrollingEnabled));
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, nameof(CallAnsweringReportPageViewModel.Items));
            collectionView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, nameof(CallAnsweringReportPageViewModel.LoadMoreCommand));
            // A string EmptyView is shown as text whenever Items has no entries.
            collectionView.SetBinding(ItemsView.EmptyViewProperty, nameof(CallAnsweringReportPageViewModel.NoResultsText));

            var refreshView = new RefreshView
            {
                Content = collectionView
            };
            refreshView.SetBinding(RefreshView.CommandProperty, nameof(CallAnsweringReportPageViewModel.RefreshCommand));
            // The view model must reset IsRefreshing to false, or the refresh indicator keeps
            // spinning.
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(CallAnsweringReportPageViewModel.IsRefreshing));

            Content = refreshView;
        }
    }
}
