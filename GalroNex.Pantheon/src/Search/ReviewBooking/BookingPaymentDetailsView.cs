using System.Collections;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.ReviewBooking
{
    /// <summary>
    /// Payment details of a booking under review: the unit price, the additional prices and the total.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookingPaymentDetailsView : ContentView
    {
        public static readonly BindableProperty HeaderTitleProperty = BindableProperty.Create(nameof(HeaderTitle), typeof(string), typeof(BookingPaymentDetailsView));
        public static readonly BindableProperty UnitNameProperty = BindableProperty.Create(nameof(UnitName), typeof(string), typeof(BookingPaymentDetailsView));
        public static readonly BindableProperty UnitPriceProperty = BindableProperty.Create(nameof(UnitPrice), typeof(string), typeof(BookingPaymentDetailsView));
        public static readonly BindableProperty AdditionalPricesProperty = BindableProperty.Create(nameof(AdditionalPrices), typeof(IEnumerable), typeof(BookingPaymentDetailsView));
        public static readonly BindableProperty TotalPriceTitleProperty = BindableProperty.Create(nameof(TotalPriceTitle), typeof(string), typeof(BookingPaymentDetailsView));
        public static readonly BindableProperty TotalPriceProperty = BindableProperty.Create(nameof(TotalPrice), typeof(string), typeof(BookingPaymentDetailsView));
        public static readonly BindableProperty IsDiscountVisibleProperty = BindableProperty.Create(nameof(IsDiscountVisible), typeof(bool), typeof(BookingPaymentDetailsView), true);

        public static readonly BindableProperty AmountExTaxProperty = BindableProperty.Create(nameof(AmountExTax), typeof(string), typeof(BookingPaymentDetailsView));
        public static readonly BindableProperty IsBottomBorderVisibleProperty = BindableProperty.Create(nameof(IsBottomBorderVisible), typeof(bool), typeof(BookingPaymentDetailsView), true);
        public static readonly BindableProperty IsMultipleSlotsAddedProperty = BindableProperty.Create(nameof(IsMultipleSlotsAdded), typeof(bool), typeof(BookingPaymentDetailsView));

        public BookingPaymentDetailsView()
        {
            InitializeComponent();
        }

        public string HeaderTitle { get => (string)GetValue(HeaderTitleProperty); set => SetValue(HeaderTitleProperty, value); }

        public string UnitName { get => (string)GetValue(UnitNameProperty); set => SetValue(UnitNameProperty, value); }

        public string UnitPrice { get => (string)GetValue(UnitPriceProperty); set => SetValue(UnitPriceProperty, value); }

        public IEnumerable AdditionalPrices { get => (IEnumerable)GetValue(AdditionalPricesProperty); set => SetValue(AdditionalPricesProperty, value); }

        public string TotalPriceTitle { get => (string)GetValue(TotalPriceTitleProperty); set => SetValue(TotalPriceTitleProperty, value); }

        public string TotalPrice { get => (string)GetValue(TotalPriceProperty); set => SetValue(TotalPriceProperty, value); }

        public bool IsDiscountVisible { get => (bool)GetValue(IsDiscountVisibleProperty); set => SetValue(IsDiscountVisibleProperty, value); }

        public string AmountExTax { get => (string)GetValue(AmountExTaxProperty); set => SetValue(AmountExTaxProperty, value); }

        public bool IsBottomBorderVisible { get => (bool)GetValue(IsBottomBorderVisibleProperty); set => SetValue(IsBottomBorderVisibleProperty, value); }

        public bool IsMultipleSlotsAdded { get => (bool)GetValue(IsMultipleSlotsAddedProperty); set => SetValue(IsMultipleSlotsAddedProperty, value); }
    }
}
