using GalroNex.Pantheon.Models.Models.Accounts.CallLog;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallLogPremiumDetailsView : ContentView
    {
        public static readonly BindableProperty CallLogProperty =
            BindableProperty.Create(
                nameof(CallLog),
                typeof(Models.Models.Accounts.CallLog.CallLog),
                typeof(CallLogPremiumDetailsView));

        public CallLogPremiumDetailsView()
        {
            InitializeComponent();
        }

        public Models.Models.Accounts.CallLog.CallLog CallLog
        {
            get { return (Models.Models.Accounts.CallLog.CallLog)GetValue(CallLogProperty); }
            set { SetValue(CallLogProperty, value); }
        }
    }
}
