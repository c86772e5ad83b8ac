/*
 * A Xamarin.Forms view, with its XAML compiled at build time, that holds a CallLog in a bindable
 * property.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CallLogStandardDetailsView : ContentView
    {
        /// <summary>
        /// The default is null, bindings flow one way into the view, and there is no validation
        /// callback, so any CallLog or null is accepted.
        /// </summary>
        public static readonly BindableProperty CallLogProperty = BindableProperty.Create(nameof(CallLog), typeof(CallLog), typeof(CallLogStandardDetailsView), null, BindingMode.OneWay, null);

        public CallLogStandardDetailsView()
        {
            // Loads the compiled XAML, so it must run before any element declared there is used.
            InitializeComponent();
        }

        public CallLog CallLog
        {
            // Reads from the bindable property store, so values set by a binding or by the setter
            // both come back here.
            get => (CallLog)GetValue(CallLogProperty);
            set => SetValue(CallLogProperty, value);
        }
    }
}
