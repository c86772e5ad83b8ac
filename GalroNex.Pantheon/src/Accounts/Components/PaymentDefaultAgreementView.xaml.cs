/*
 * A Grid-based view whose layout comes from compiled XAML, exposing a nullable IsDefault flag that
 * bindings update in both directions unless a binding sets another mode.
 */
using GalroNex.Pantheon.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentDefaultAgreementView : Grid
    {
        /// <summary>
        /// With no default given, the value starts as null.
        /// </summary>
        public static readonly BindableProperty IsDefaultProperty =
            BindableProperty.Create(nameof(IsDefault), typeof(bool?), typeof(PaymentDefaultAgreementView), defaultBindingMode: BindingMode.TwoWay);

        public bool? IsDefault { get => (bool?)GetValue(IsDefaultProperty); set => SetValue(IsDefaultProperty, value); }

        public PaymentDefaultAgreementView()
        {
            // Builds the XAML-defined children.
            InitializeComponent();
        }
    }
}
