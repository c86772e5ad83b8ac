/*
 * Provides a Grid-based Xamarin.Forms control for fees and payment details, fed through six
 * bindable properties: a header, a list of product price line items, two payment-method flags, a
 * disclaimer text and a preformatted total. Each CLR property only reads or writes its backing
 * BindableProperty, so values set in code and values arriving through bindings share one store and
 * raise the usual property-change notifications.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeesAndPaymentDetailsView : Grid
    {
        /// <summary>
        /// Every property here defaults to TwoWay binding, so a change made inside the view flows
        /// back to the bound source without the binding declaring a mode; reference-typed
        /// properties like this one start as null.
        /// </summary>
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(FeesAndPaymentDetailsView), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty PriceLineItemsProperty = BindableProperty.Create(nameof(PriceLineItems), typeof(List<GalroNex.Pantheon.Models.Models.Products.ProductPriceLineItem>), typeof(FeesAndPaymentDetailsView), defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Starts false, while the VO-style flag below starts true; a consumer that sets neither
        /// gets that combination.
        /// </summary>
        public static readonly BindableProperty ShowPaymentMethodProperty = BindableProperty.Create(nameof(ShowPaymentMethod), typeof(bool), typeof(FeesAndPaymentDetailsView), false, BindingMode.TwoWay);
        public static readonly BindableProperty ShowPaymentMethodVOStyleProperty = BindableProperty.Create(nameof(ShowPaymentMethodVOStyle), typeof(bool), typeof(FeesAndPaymentDetailsView), true, BindingMode.TwoWay);
        public static readonly BindableProperty PriceDisclaimerTextProperty = BindableProperty.Create(nameof(PriceDisclaimerText), typeof(string), typeof(FeesAndPaymentDetailsView), defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Holds text already formatted by the caller; this class does no number formatting of its
        /// own.
        /// </summary>
        public static readonly BindableProperty TotalPriceFormattedProperty = BindableProperty.Create(nameof(TotalPriceFormatted), typeof(string), typeof(FeesAndPaymentDetailsView), defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// InitializeComponent builds the children declared in the XAML markup; with
        /// XamlCompilation set to Compile, that markup is compiled at build time rather than parsed
        /// at run time.
        /// </summary>
        public FeesAndPaymentDetailsView() => this.InitializeComponent();

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public List<GalroNex.Pantheon.Models.Models.Products.ProductPriceLineItem> PriceLineItems
        {
            // Returns the stored list itself, so adding or removing items in place raises no
            // property change; assign a new list to notify bindings.
            get => (List<GalroNex.Pantheon.Models.Models.Products.ProductPriceLineItem>)GetValue(PriceLineItemsProperty);
            set => SetValue(PriceLineItemsProperty, value);
        }

        public bool ShowPaymentMethod
        {
            get => (bool)GetValue(ShowPaymentMethodProperty);
            set => SetValue(ShowPaymentMethodProperty, value);
        }

        public bool ShowPaymentMethodVOStyle
        {
            get => (bool)GetValue(ShowPaymentMethodVOStyleProperty);
            set => SetValue(ShowPaymentMethodVOStyleProperty, value);
        }

        public string PriceDisclaimerText
        {
            get => (string)GetValue(PriceDisclaimerTextProperty);
            set => SetValue(PriceDisclaimerTextProperty, value);
        }

        public string TotalPriceFormatted
        {
            get => (string)GetValue(TotalPriceFormattedProperty);
            set => SetValue(TotalPriceFormattedProperty, value);
        }
    }
}
