using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        public CallAnsweringReportPage()
        {
            InitializeComponent();
        }
    }
}
