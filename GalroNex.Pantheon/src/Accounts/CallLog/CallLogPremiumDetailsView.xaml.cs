/*
 * Xamarin.Forms view whose compiled XAML layout is built in the constructor and which exposes a
 * bindable CallLog property that a parent page can bind into it.
 */
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallLogPremiumDetailsView : ContentView
    {
        /// <summary>
        /// Registered with no default value, so CallLog stays null until a binding or the setter
        /// supplies one.
        /// </summary>
        public static readonly BindableProperty CallLogProperty =
            BindableProperty.Create(
                nameof(CallLog),
                typeof(Models.Models.Accounts.CallLogs.CallLog),
                typeof(CallLogPremiumDetailsView));

        public CallLogPremiumDetailsView()
        {
            InitializeComponent();
        }

        public Models.Models.Accounts.CallLogs.CallLog CallLog
        {
            // Getter and setter go through the bindable property store, so data bindings and
            // direct assignment share one value.
            get { return (Models.Models.Accounts.CallLogs.CallLog)GetValue(CallLogProperty); }
            set { SetValue(CallLogProperty, value); }
        }
    }
}
