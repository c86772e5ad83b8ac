/*
 * Builds the invoices and transactions details page in code, creating each view and binding it by
 * property name to the view model. No binding names a source, so each one resolves against the
 * binding context that the child views inherit once they are placed in Content. Pairs of views
 * bind the same boolean with opposite conversions, so one view of each pair shows at a time.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Accounts;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    // The attribute records the path of the XAML file this partial class is tied to.
    [XamlFilePath("Accounts/InvoicesAndTransactions/InvoicesAndTransactionsDetailsPage.xaml")]
#pragma warning disable CA1812 // Avoid uninstantiated internal classes
    public partial class InvoicesAndTransactionsDetailsPage : BaseContentPage<InvoicesAndTransactionsDetailsPageViewModel>
#pragma warning restore CA1812 // Avoid uninstantiated internal classes
    {
        /// <summary>
        /// Both pay buttons run the same PayCommand; IsPayBalance only picks which one is visible,
        /// the first when it is false and the second when it is true.
        /// </summary>
        public InvoicesAndTransactionsDetailsPage()
        {
            root = this;

            // set local search command
            var searchBar = new SearchBar()
                .Bind(SearchBar.SearchCommandProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.SearchCommand), BindingMode.OneWay);

            // country override open balance visible ?
            var countryOverrideOpenBalanceGrid = new Grid()
                .Bind(VisualElement.IsVisibleProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.IsCountryOverrideOpenBalanceVisible), BindingMode.OneWay);

            // The inverted HasItems binding pairs this label with the collection view below: when
            // HasItems is false the label shows and the list hides, and when it is true the
            // reverse.
            var noResultsLabel = new Label()
                .Bind<Label, bool, bool>(VisualElement.IsVisibleProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.HasItems), BindingMode.OneWay, convert: hasItems => !hasItems)
                .Bind(Label.TextProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.NoResultsText), BindingMode.OneWay);

            // data bindings
            var collectionView = new CollectionView()
                .Bind(ItemsView.ItemsSourceProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.Items))
                .Bind(VisualElement.IsVisibleProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.HasItems), BindingMode.OneWay);

            // set local navigate to help website command
            var navigateToHelpWebsiteButton = new Button()
                .Bind(Button.CommandProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.NavigateToHelpWebsiteCommand), BindingMode.OneWay);

            // pay button
            payButton = new Button()
                .Bind<Button, bool, bool>(VisualElement.IsVisibleProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.IsPayBalance), BindingMode.OneWay, convert: isPayBalance => !isPayBalance)
                .Bind(Button.CommandProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.PayCommand), BindingMode.OneWay);

            // pay balance button
            payBalanceButton = new Button()
                .Bind(VisualElement.IsVisibleProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.IsPayBalance), BindingMode.OneWay)
                .Bind(Button.CommandProperty, nameof(InvoicesAndTransactionsDetailsPageViewModel.PayCommand), BindingMode.OneWay);

            // The StackLayout places its children top to bottom in the listed order, so reordering
            // this list changes the on-screen order.
            Content = new StackLayout
            {
                Children =
                {
                    searchBar,
                    countryOverrideOpenBalanceGrid,
                    noResultsLabel,
                    collectionView,
                    navigateToHelpWebsiteButton,
                    payButton,
                    payBalanceButton
                }
            };
        }
    }
}
