/*
 * Grid subclass exposing two bindable properties, an item template and a toast item, whose values
 * live in the Forms property store; the constructor calls InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    public sealed partial class BaseDetailsPageContent : Xamarin.Forms.Grid
    {
        /// <summary>
        /// No default value is given, so ItemTemplate reads null until it is set or bound.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty ItemTemplateProperty = Xamarin.Forms.BindableProperty.Create(nameof(ItemTemplate), typeof(Xamarin.Forms.DataTemplate), typeof(BaseDetailsPageContent));

        public Xamarin.Forms.DataTemplate ItemTemplate
        {
            // Bindings write through SetValue directly, so logic added to these wrappers would not
            // run for bound values.
            get => (Xamarin.Forms.DataTemplate) GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public static readonly Xamarin.Forms.BindableProperty ToastProperty = Xamarin.Forms.BindableProperty.Create(nameof(Toast), typeof(GalroNex.Pantheon.Models.Models.Common.View.ToastItem), typeof(BaseDetailsPageContent));

        public GalroNex.Pantheon.Models.Models.Common.View.ToastItem Toast
        {
            get => (GalroNex.Pantheon.Models.Models.Common.View.ToastItem) GetValue(ToastProperty);
            set => SetValue(ToastProperty, value);
        }

        public BaseDetailsPageContent()
        {
            InitializeComponent();
        }
    }
}
