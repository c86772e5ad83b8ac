/*
 * A Xamarin.Forms card view with two integer bindable properties, office and coworking visit
 * counts, which start at zero and are read and written through the bindable-property store so XAML
 * bindings and code see the same values.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class MembershipsUsageCard : ContentView
    {
        /// <summary>
        /// Registering as a bindable property lets page bindings target the count.
        /// </summary>
        public static readonly BindableProperty OfficeVisitsProperty =
            BindableProperty.Create(
                nameof(OfficeVisits),
                typeof(int),
                typeof(MembershipsUsageCard),
                default(int));

        public static readonly BindableProperty CoworkingVisitsProperty =
            BindableProperty.Create(
                nameof(CoworkingVisits),
                typeof(int),
                typeof(MembershipsUsageCard),
                default(int));

        public MembershipsUsageCard()
        {
            // Builds the compiled XAML layout, whose bindings can then read these properties.
            InitializeComponent();
        }

        public int OfficeVisits
        {
            // The cast holds because the property was registered with type int.
            get => (int)GetValue(OfficeVisitsProperty);
            set => SetValue(OfficeVisitsProperty, value);
        }

        public int CoworkingVisits
        {
            get => (int)GetValue(CoworkingVisitsProperty);
            set => SetValue(CoworkingVisitsProperty, value);
        }
    }
}
