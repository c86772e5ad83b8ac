/*
 * Supplies the parameterless constructor of a Xamarin.Forms page typed to its view model, loading
 * the page's compiled XAML layout.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.UploadFinancialDocumentation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class UploadFinancialDocumentationPage : BaseContentPage<UploadFinancialDocumentationPageViewModel>
    {
        public UploadFinancialDocumentationPage()
        {
            // Builds the controls declared in XAML; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
