/*
 * Defines how the deposit balances page renders each DepositBalanceLocation item: a vertical stack
 * of labels and buttons whose values come from bindings to that item. Every button built here
 * shows the item's DepositAction text and sends the item to the page view model's
 * RequestDepositCommand.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
    public sealed partial class DepositBalancesPage : BaseContentPage<DepositBalancesPageViewModel>
    {
        /// <summary>
        /// Static, so every row shares one template; the lambda runs again for each item and builds
        /// fresh controls.
        /// </summary>
        private static readonly DataTemplate DepositBalanceLocationTemplate = new DataTemplate(() =>
        {
            // A local factory, because one Button instance can sit in only one parent layout.
            Button CreateActionButton()
            {
                var button = new Button();
                button.SetBinding(Button.TextProperty, nameof(DepositBalanceLocation.DepositAction));
                // The row's BindingContext is the location item, so the binding climbs the visual
                // tree to the first ancestor whose BindingContext is a
                // DepositBalancesPageViewModel to find the command.
                button.SetBinding(Button.CommandProperty, new Binding(nameof(DepositBalancesPageViewModel.RequestDepositCommand),
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DepositBalancesPageViewModel))));
                // The path "." passes the bound location item itself, so the command knows which
                // row was tapped.
                button.SetBinding(Button.CommandParameterProperty, ".");
                return button;
            }

            var nameLabel = new Label();
            nameLabel.SetBinding(Label.TextProperty, nameof(DepositBalanceLocation.Name));

            var depositValueLabel = new Label();
            depositValueLabel.SetBinding(Label.TextProperty, nameof(DepositBalanceLocation.DepositBalanceValue));

            var depositDateLabel = new Label();
            depositDateLabel.SetBinding(Label.TextProperty, nameof(DepositBalanceLocation.DepositBalanceDate));

            var actionsLayout = new StackLayout();
            // Hides the whole group of action buttons when the item reports that no action can
            // run.
            actionsLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(DepositBalanceLocation.CanExecuteAnyAction));
            actionsLayout.Children.Add(CreateActionButton());
            actionsLayout.Children.Add(CreateActionButton());
            actionsLayout.Children.Add(CreateActionButton());

            var returnOfRetainerRequestDateLabel = new Label();
            // The dotted path reads CreateDate from the object held in
            // LastReturnOfRetainerRequest.
            returnOfRetainerRequestDateLabel.SetBinding(Label.TextProperty, nameof(DepositBalanceLocation.LastReturnOfRetainerRequest) + "." + nameof(LastReturnOfRetainerRequest.CreateDate));

            var returnOfRetainerButton = CreateActionButton();

            var returnOfRetainerRefundedDateLabel = new Label();
            returnOfRetainerRefundedDateLabel.SetBinding(Label.TextProperty, nameof(DepositBalanceLocation.LastReturnOfRetainerRequest) + "." + nameof(LastReturnOfRetainerRequest.CreateDate));

            return new StackLayout
            {
                Children =
                {
                    nameLabel,
                    depositValueLabel,
                    depositDateLabel,
                    actionsLayout,
                    returnOfRetainerRequestDateLabel,
                    returnOfRetainerButton,
                    returnOfRetainerRefundedDateLabel
                }
            };
        });
    }
}
