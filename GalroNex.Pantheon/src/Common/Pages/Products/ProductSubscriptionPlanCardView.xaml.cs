// ProductSubscriptionPlanCardView: one product plan card (name, subtitle, promo, description, price options to pick), used by its caller (SelectVirtualOfficePlanPage).
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages.Products
{
    /// <summary>
    /// Its binding context is one ProductPlan. Checking a price option marks that price selected
    /// (two-way IsSelected) and runs the page's PriceRadioButtonStateChangedCommand with the plan,
    /// which the card finds on the page's binding context once it is on a page.
    /// </summary>
    public partial class ProductSubscriptionPlanCardView : ContentView
    {
        public static readonly BindableProperty PriceRadioButtonStateChangedCommandProperty =
            BindableProperty.Create(nameof(PriceRadioButtonStateChangedCommand), typeof(ICommand), typeof(ProductSubscriptionPlanCardView), null);

        public ProductSubscriptionPlanCardView()
        {
            InitializeComponent();
            SetBinding(PriceRadioButtonStateChangedCommandProperty, new Binding("BindingContext.PriceRadioButtonStateChangedCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Page))));
        }

        public ICommand PriceRadioButtonStateChangedCommand
        {
            get => (ICommand)GetValue(PriceRadioButtonStateChangedCommandProperty);
            set => SetValue(PriceRadioButtonStateChangedCommandProperty, value);
        }
    }
}
