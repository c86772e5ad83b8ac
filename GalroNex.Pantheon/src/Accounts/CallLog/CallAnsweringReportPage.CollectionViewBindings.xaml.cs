/*
 * Wires the page's collection view to its view model in code once the XAML has loaded. The
 * bindings drive pull-to-refresh, the item list, scrolling, loading more items at the end of the
 * list, and the text shown when the list is empty.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLog
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
	{
		public CallAnsweringReportPage()
		{
			// This must run first: it creates `collectionView` from the XAML, and any binding set
			// before it would have no control to attach to.
			InitializeComponent();

            this.collectionView.SetBinding(CustomCollectionView.RefreshCommandProperty,
                nameof(CallAnsweringReportPageViewModel.RefreshCommand));

            // Two-way, so the control can set this to true on a pull and the view model can set it
            // back to false to stop the spinner.
            this.collectionView.SetBinding(CustomCollectionView.IsRefreshingProperty,
                nameof(CallAnsweringReportPageViewModel.IsRefreshing), BindingMode.TwoWay);

            // The "." path passes the binding context itself as the refresh command's parameter.
            this.collectionView.SetBinding(CustomCollectionView.RefreshCommandParameterProperty, ".");

            this.collectionView.SetBinding(ItemsView.ItemsSourceProperty,
                nameof(CallAnsweringReportPageViewModel.Items));

            this.collectionView.SetBinding(CustomCollectionView.IsScrollingEnabledProperty,
                nameof(CallAnsweringReportPageViewModel.IsCollectionViewScrollingEnabled));

            // Invoked when scrolling comes within the remaining-items threshold of the end, so
            // further items can be appended.
            this.collectionView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty,
                nameof(CallAnsweringReportPageViewModel.LoadMoreCommand));

            // A string here is shown as plain text whenever the items source has no items.
            this.collectionView.SetBinding(ItemsView.EmptyViewProperty,
                nameof(CallAnsweringReportPageViewModel.NoResultsText));
        }
    }
}
