using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation;
using GalroNex.Pantheon.Resources.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.UploadFinancialDocumentation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class UploadFinancialDocumentationPage : BaseContentPage<UploadFinancialDocumentationPageViewModel>
    {

    }
}
