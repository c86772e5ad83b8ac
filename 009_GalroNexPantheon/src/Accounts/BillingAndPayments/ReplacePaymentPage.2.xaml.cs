using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ReplacePaymentPage : BaseContentPage<ReplacePaymentPageViewModel>
    {
        public ReplacePaymentPage() => InitializeComponent();

        /// <summary>
        /// Placeholder overlays the list in row 0; LoadMoreCommand fires once one unseen item
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            var paymentsList = new CollectionView
            {
                RemainingItemsThreshold = 1
            };
            paymentsList.SetBinding(ItemsView.ItemsSourceProperty, nameof(ReplacePaymentPageViewModel.Items));
            paymentsList.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, nameof(ReplacePaymentPageViewModel.LoadMoreCommand));

            var placeholder = new Label();
            placeholder.SetBinding(IsVisibleProperty, nameof(ReplacePaymentPageViewModel.ShowPlaceholder));

            var confirmButton = new Button();
            confirmButton.SetBinding(Button.CommandProperty, nameof(ReplacePaymentPageViewModel.ConfirmCommand));
            confirmButton.SetBinding(IsVisibleProperty, nameof(ReplacePaymentPageViewModel.HasAvailablePaymentMethods));

            var addPaymentMethodButton = new Button();
            addPaymentMethodButton.SetBinding(Button.CommandProperty, nameof(ReplacePaymentPageViewModel.AddPaymentMethodCommand));
            addPaymentMethodButton.SetBinding(IsVisibleProperty, nameof(ReplacePaymentPageViewModel.CanAddNewPaymentMethod));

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
            layout.Children.Add(placeholder, 0, 0);
            layout.Children.Add(confirmButton, 0, 1);
            layout.Children.Add(addPaymentMethodButton, 0, 2);

            Content = layout;
        }
    }
}
