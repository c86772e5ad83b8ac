/*
 * Builds the page's content in code: a grid whose top cell holds the payment list with a label
 * drawn over it, and two buttons in rows below. Every binding names a view model property through
 * nameof and sets no Source, so each one resolves against the page's inherited BindingContext.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    public sealed partial class ReplacePaymentPage : BaseContentPage<ReplacePaymentPageViewModel>
    {
        /// <summary>
        /// Placeholder overlays the list in row 0; LoadMoreCommand fires once one unseen item
        /// remains. The rows are the XAML's ReplacementPaymentItemTemplate.
        /// </summary>
        private void LoadContent()
        {
            var paymentsList = new CollectionView
            {
                RemainingItemsThreshold = 1
            };
            // This lookup goes through the page's own Resources, so the template key must already
            // be loaded there or the indexer throws.
            paymentsList.ItemTemplate = (DataTemplate)Resources["ReplacementPaymentItemTemplate"];
            paymentsList.SetBinding(ItemsView.ItemsSourceProperty, nameof(ReplacePaymentPageViewModel.Items));
            paymentsList.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, nameof(ReplacePaymentPageViewModel.LoadMoreCommand));

            var placeholder = new Label();
            placeholder.SetBinding(IsVisibleProperty, nameof(ReplacePaymentPageViewModel.ShowPlaceholder));

            var confirmButton = new Button();
            confirmButton.SetBinding(Button.CommandProperty, nameof(ReplacePaymentPageViewModel.ConfirmCommand));
            // The two buttons are bound to separate flags, so both can show at once, or neither.
            confirmButton.SetBinding(IsVisibleProperty, nameof(ReplacePaymentPageViewModel.HasAvailablePaymentMethods));

            var addPaymentMethodButton = new Button();
            addPaymentMethodButton.SetBinding(Button.CommandProperty, nameof(ReplacePaymentPageViewModel.AddPaymentMethodCommand));
            addPaymentMethodButton.SetBinding(IsVisibleProperty, nameof(ReplacePaymentPageViewModel.CanAddNewPaymentMethod));

            // The star row takes whatever height the two auto rows leave.
            var layout = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            layout.Children.Add(paymentsList, 0, 0);
            // Added after the list so it draws above it in the shared cell.
            layout.Children.Add(placeholder, 0, 0);
            layout.Children.Add(confirmButton, 0, 1);
            layout.Children.Add(addPaymentMethodButton, 0, 2);

            Content = layout;
        }
    }
}
