/*
 * A Xamarin.Forms page, with its XAML compiled at build time, whose base class is typed to the
 * upload financial documentation view model.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.UploadFinancialDocumentation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class UploadFinancialDocumentationPage : BaseContentPage<UploadFinancialDocumentationPageViewModel>
    {
        public UploadFinancialDocumentationPage()
        {
            // Builds the page's elements from its XAML, so none of them exist until this runs.
            InitializeComponent();
        }
    }
}
