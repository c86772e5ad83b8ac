/*
 * Code-behind for a compiled XAML page whose generic base takes DocumentsPageViewModel as its type
 * argument.
 */
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Documents;

namespace GalroNex.Pantheon.Accounts.Documents;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class DocumentsPage : BaseContentPage<DocumentsPageViewModel>
{
    public DocumentsPage()
    {
        // Builds the controls declared in the page's XAML markup, so they exist once construction
        // finishes.
        InitializeComponent();
    }
}
