/*
 * Constructs the call answering report page, whose XAML is compiled at build time and whose base
 * class is typed to its view model.
 */
namespace GalroNex.Pantheon.Accounts.CallLog
{
    using Common.Pages;
    using Xamarin.Forms.Xaml;

    using CallLog = Core.ViewModels.Accounts.CallLog;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallAnsweringReportPage : BaseContentPage<CallLog.CallAnsweringReportPageViewModel>
    {
        // Analysis disable once NotNullMemberIsNotInitialized
        public CallAnsweringReportPage()
        {
            // Builds the controls declared in the XAML, so any named element from that markup
            // stays null until this call has run.
            this.InitializeComponent();
        }
    }
}
