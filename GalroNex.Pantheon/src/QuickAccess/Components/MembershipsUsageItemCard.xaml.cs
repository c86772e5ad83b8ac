/*
 * Card view that exposes office and coworking visit counts as integer bindable properties, both
 * defaulting to zero and updating one way from a binding source.
 */
namespace GalroNex.Pantheon.QuickAccess.Components
{
    using GalroNex.Pantheon.Common.Behaviors;
    using GalroNex.Pantheon.Common.Effects;
    using GalroNex.Pantheon.Common.MarkupExtensions;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MembershipsUsageItemCard : ContentView
    {
        /// <summary>
        /// Registered under the wrapper property's name, so bindings and the OfficeVisits accessor
        /// share one stored value.
        /// </summary>
        public static readonly BindableProperty OfficeVisitsProperty =
            BindableProperty.Create(
                nameof(OfficeVisits),
                typeof(int),
                typeof(MembershipsUsageItemCard),
                0,
                BindingMode.OneWay);

        public static readonly BindableProperty CoworkingVisitsProperty =
            BindableProperty.Create(
                nameof(CoworkingVisits),
                typeof(int),
                typeof(MembershipsUsageItemCard),
                0,
                BindingMode.OneWay);

        /// <summary>
        /// InitializeComponent loads the compiled XAML and must run before any child elements are
        /// used.
        /// </summary>
        public MembershipsUsageItemCard()
        {
            this.InitializeComponent();
        }

        public int OfficeVisits
        {
            // The cast is safe from null because the property is registered as int with default 0.
            get => (int)this.GetValue(OfficeVisitsProperty);
            set => this.SetValue(OfficeVisitsProperty, value);
        }

        public int CoworkingVisits
        {
            get => (int)this.GetValue(CoworkingVisitsProperty);
            set => this.SetValue(CoworkingVisitsProperty, value);
        }
    }
}
