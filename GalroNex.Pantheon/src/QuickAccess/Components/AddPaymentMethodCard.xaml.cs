using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddPaymentMethodCard : ContentView
    {
        public static readonly BindableProperty AddPaymentMethodCardLabelProperty = BindableProperty.Create(nameof(AddPaymentMethodCardLabel), typeof(string), typeof(AddPaymentMethodCard));
        public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(AddPaymentMethodCard));
        public static readonly BindableProperty ButtonCommandProperty = BindableProperty.Create(nameof(ButtonCommand), typeof(ICommand), typeof(AddPaymentMethodCard));

        public AddPaymentMethodCard()
        {
            InitializeComponent();
        }

        public string AddPaymentMethodCardLabel { get => (string)GetValue(AddPaymentMethodCardLabelProperty); set => SetValue(AddPaymentMethodCardLabelProperty, value); }

        public string ButtonText { get => (string)GetValue(ButtonTextProperty); set => SetValue(ButtonTextProperty, value); }

        public ICommand ButtonCommand { get => (ICommand)GetValue(ButtonCommandProperty); set => SetValue(ButtonCommandProperty, value); }
    }
}
