/*
 * Wires the report page's list templates in code after XAML loads: the header comes from a page
 * method, and standard call log items from a loader given the list and page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;

using GalroNex.Pantheon.Common.TemplateSelectors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        public CallAnsweringReportPage()
        {
            // Must run first, because it creates collectionView and fills the Resources used
            // below.
            InitializeComponent();
            collectionView.HeaderTemplate = new DataTemplate(LoadDataTemplate);
            ((CallAnsweringReportTemplateSelector)Resources["DataTemplateSelector"]).StandardCallLogItemTemplate =
                new DataTemplate(new StandardCallLogItemTemplateLoader { parentValues = new object[] { collectionView, this } }.LoadDataTemplate);
        }
    }
}
