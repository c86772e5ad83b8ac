/*
 * Exposes a bindable CallLog property so a parent can bind a call log model into this view's XAML
 * layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallLogStandardDetailsView : ContentView
    {
        /// <summary>
        /// Defaults to one-way, so by default updates flow from the binding source into the view
        /// and are not pushed back.
        /// </summary>
        public static readonly BindableProperty CallLogProperty = BindableProperty.Create(
            "CallLog",
            typeof(Models.Models.Accounts.CallLog.CallLog),
            typeof(CallLogStandardDetailsView),
            defaultValue: default(Models.Models.Accounts.CallLog.CallLog),
            defaultBindingMode: BindingMode.OneWay);

        public CallLogStandardDetailsView()
        {
            InitializeComponent();
        }

        public Models.Models.Accounts.CallLog.CallLog CallLog
        {
            // Reads and writes go through the bindable property, so bindings and code share one
            // stored value.
            get { return (Models.Models.Accounts.CallLog.CallLog)GetValue(CallLogProperty); }
            set { SetValue(CallLogProperty, value); }
        }
    }
}
