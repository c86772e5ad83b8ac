// PaymentMethodsItemTemplateLoader: row template of ManagePaymentMethodsPage's payment method list: a SimplePaymentItemTemplate for one PaymentItemViewModel, tapping edits it, and its remove button.
using GalroNex.Pantheon.Accounts.ItemTemplates;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    public sealed partial class ManagePaymentMethodsPage
    {
        private sealed class PaymentMethodsItemTemplateLoader
        {
            internal object[] parentValues;
            internal BaseContentPage<ManagePaymentMethodsPageViewModel> root;

            internal object LoadDataTemplate()
            {
                var paymentItem = new SimplePaymentItemTemplate { Padding = new Thickness(16d, 8d) };
                paymentItem.SetBinding(SimplePaymentItemTemplate.ImageSourceProperty, nameof(PaymentItemViewModel.CardImageSource));
                paymentItem.SetBinding(SimplePaymentItemTemplate.Line1TextProperty, nameof(PaymentItemViewModel.Title));
                paymentItem.SetBinding(SimplePaymentItemTemplate.CardHolderProperty, nameof(PaymentItemViewModel.CardHolderName));
                paymentItem.SetBinding(SimplePaymentItemTemplate.BankNameProperty, nameof(PaymentItemViewModel.BankName));
                paymentItem.SetBinding(SimplePaymentItemTemplate.PaymentMethodTypeProperty, nameof(PaymentItemViewModel.PaymentType));
                paymentItem.SetBinding(SimplePaymentItemTemplate.IsExpiredProperty, nameof(PaymentItemViewModel.IsExpired));
                paymentItem.SetBinding(SimplePaymentItemTemplate.ExpiredPillTextProperty, nameof(PaymentItemViewModel.ExpiredText));
                paymentItem.SetBinding(SimplePaymentItemTemplate.IsPersonalProperty, nameof(PaymentItemViewModel.ShowPersonalPill));
                paymentItem.SetBinding(SimplePaymentItemTemplate.IsChevronVisibleProperty, nameof(PaymentItemViewModel.CanEdit));

                var editGesture = new TapGestureRecognizer();
                editGesture.SetBinding(TapGestureRecognizer.CommandProperty, nameof(PaymentItemViewModel.EditCommand));
                editGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                paymentItem.GestureRecognizers.Add(editGesture);

                var removeButton = new Button
                {
                    HorizontalOptions = LayoutOptions.End,
                    Text = (string)((IMarkupExtension)new StaticTranslateExtension { Key = "ACCOUNT.MANAGE_PAYMENT_METHODS_PAGE.CARD_REMOVE_BUTTON", IsUppercase = true }).ProvideValue(null)
                };
                removeButton.SetBinding(VisualElement.IsVisibleProperty, nameof(PaymentItemViewModel.CanDelete));
                removeButton.SetBinding(Button.CommandProperty, nameof(PaymentItemViewModel.RemoveCommand));
                removeButton.SetBinding(Button.CommandParameterProperty, ".");

                var row = new StackLayout { Spacing = 0d, Children = { paymentItem, removeButton } };
                row.SetBinding(Element.AutomationIdProperty, new Binding(nameof(PaymentItemViewModel.Id), stringFormat: "PaymentMethod_{0}"));
                return row;
            }
        }
    }
}
