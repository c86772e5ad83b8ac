/*
 * Xamarin.Forms code-behind for a page whose base class is typed by its view model; its only work
 * is loading the compiled XAML.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLog
{
    /// <summary>
    /// Call answering report page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CallAnsweringReportPage()
        {
            // Builds the controls declared in the XAML; this must run before any of its named
            // elements are used.
            InitializeComponent();
        }
    }
}
