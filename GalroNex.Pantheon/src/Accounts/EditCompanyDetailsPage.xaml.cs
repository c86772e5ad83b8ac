/*
 * Page typed to EditCompanyDetailsPageViewModel through its generic base; it adds only the loading
 * of its XAML layout.
 */
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts;
public sealed partial class EditCompanyDetailsPage : BaseContentPage<EditCompanyDetailsPageViewModel>
{
    public EditCompanyDetailsPage()
    {
        // Builds the XAML-declared controls; without this call the page shows nothing.
        InitializeComponent();
    }
}
