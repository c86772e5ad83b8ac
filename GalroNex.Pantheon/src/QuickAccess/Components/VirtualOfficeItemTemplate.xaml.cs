/*
 * Reusable Grid view for one virtual office subscription card. It exposes the brand, logo, centre
 * name, free visits and expiry as bindable string properties, so a page or data template can bind
 * them instead of setting child views directly. A further integer padding property resizes the
 * card's width request relative to the main page whenever that padding changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VirtualOfficeItemTemplate : Grid
    {
        /// <summary>
        /// InitializeComponent builds the compiled XAML children, so it has to run before anything
        /// touches them.
        /// </summary>
        public VirtualOfficeItemTemplate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Brand logo for the centre
        /// </summary>
        public string BrandLogo
        {
            // The value lives in the bindable property store, so values pushed by a binding are
            // what this getter returns.
            get { return (string)GetValue(BrandLogoProperty); }
            set { SetValue(BrandLogoProperty, value); }
        }

        /// <summary>
        /// Centre name
        /// </summary>
        public string CentreName
        {
            get { return (string)GetValue(CentreNameProperty); }
            set { SetValue(CentreNameProperty, value); }
        }

        /// <summary>
        /// number of free visits included with this subscription
        /// </summary>
        public string FreeVisitsPerMonth
        {
            get { return (string)GetValue(FreeVisitsPerMonthProperty); }
            set { SetValue(FreeVisitsPerMonthProperty, value); }
        }

        /// <summary>
        /// Expiry of the virtual office subscription
        /// </summary>
        public string Expiry
        {
            get { return (string)GetValue(ExpiryProperty); }
            set { SetValue(ExpiryProperty, value); }
        }
        /// <summary>
        /// Reserves space beside the card; setting it makes the card narrower than the main page by
        /// this amount.
        /// </summary>
        public int PeekAreaPadding
        {
            get { return (int)GetValue(PeekAreaPaddingProperty); }
            set { SetValue(PeekAreaPaddingProperty, value); }
        }
        public string Brand
        {
            get { return (string)GetValue(BrandProperty); }
            set { SetValue(BrandProperty, value); }
        }
        /// <summary>
        /// Adjusts the width according to the peek area padding
        /// </summary>
        private static void OnPeekAreaPaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The "as" cast yields null for any other bindable type, so the handler then does
            // nothing.
            var currentControl = bindable as VirtualOfficeItemTemplate;
            if (currentControl != null && newValue is int)
            {
                int peekArea = (int)newValue;
                // Zero or negative values leave the previous WidthRequest unchanged, so resetting
                // to 0 does not restore the width.
                if (peekArea > 0)
                {
                    // For example, a main page 400 wide with padding 40 gives 360. The width is
                    // read only when the padding changes, and it needs
                    // Application.Current.MainPage to be set.
                    currentControl.WidthRequest = Xamarin.Forms.Application.Current.MainPage.Width - peekArea;
                }
            }
        }
        /// <summary>
        /// The string properties default to null and flow one way from source to view.
        /// </summary>
        public static readonly BindableProperty BrandLogoProperty =
            BindableProperty.Create(nameof(BrandLogo), typeof(string),
                typeof(VirtualOfficeItemTemplate), null, BindingMode.OneWay);

        public static readonly BindableProperty CentreNameProperty =
            BindableProperty.Create(nameof(CentreName), typeof(string),
                typeof(VirtualOfficeItemTemplate), null, BindingMode.OneWay);

        public static readonly BindableProperty FreeVisitsPerMonthProperty =
            BindableProperty.Create(nameof(FreeVisitsPerMonth), typeof(string),
                typeof(VirtualOfficeItemTemplate), null, BindingMode.OneWay);

        public static readonly BindableProperty ExpiryProperty =
            BindableProperty.Create(nameof(Expiry), typeof(string),
                typeof(VirtualOfficeItemTemplate), null, BindingMode.OneWay);

        /// <summary>
        /// Defaults to 0, so no width is applied until a positive value is set.
        /// </summary>
        public static readonly BindableProperty PeekAreaPaddingProperty = BindableProperty.Create(nameof(PeekAreaPadding), typeof(int),
           typeof(VirtualOfficeItemTemplate), 0, propertyChanged: OnPeekAreaPaddingPropertyChanged);

        public static readonly BindableProperty BrandProperty =
            BindableProperty.Create(nameof(Brand), typeof(string),
                typeof(VirtualOfficeItemTemplate), null, BindingMode.OneWay);
    }
}
