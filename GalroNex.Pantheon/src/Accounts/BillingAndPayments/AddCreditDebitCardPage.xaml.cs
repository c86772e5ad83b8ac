/*
 * Code-behind for a card-entry page: the constructor switches Android soft-keyboard handling to
 * resize before building the XAML, a size-change handler copies a grid's height into a two-way
 * bindable value, and a tap handler calls UnfocusWebView on the payment web view.
 */
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Rg.Plugins.Popup.Services;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    public sealed partial class AddCreditDebitCardPage
    {
        public AddCreditDebitCardPage()
        {
            // Applies to the whole application, not only this page, and stays in effect after the
            // page closes.
            Xamarin.Forms.Application.Current.On<Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);
            InitializeComponent();
        }

        /// <summary>
        /// Two-way mode lets the bound side read the height pushed from the size handler.
        /// </summary>
        public static readonly BindableProperty FocusedElementAddedValueProperty = BindableProperty.Create(nameof(FocusedElementAddedValue), typeof(double), typeof(AddCreditDebitCardPage), 0.0, BindingMode.TwoWay);

        public double FocusedElementAddedValue
        {
            get
            {
                return (double) GetValue(FocusedElementAddedValueProperty);
            }
            set
            {
                SetValue(FocusedElementAddedValueProperty, value);
            }
        }

        private void VisualElement_OnSizeChanged(object sender, System.EventArgs e)
        {
            // Ignores zero or negative heights, such as before the first layout, so the last real
            // height is kept.
            if (sender is Grid cardInformationForm && cardInformationForm.Height > 0)
            {
                FocusedElementAddedValue = cardInformationForm.Height;
            }
        }

        private void TapGestureRecognizer_OnTapped(object sender, System.EventArgs e)
        {
            PaymentWebView.UnfocusWebView();
        }
    }
}
