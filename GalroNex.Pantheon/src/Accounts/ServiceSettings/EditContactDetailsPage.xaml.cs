/*
 * Code-behind for a XAML-compiled Xamarin.Forms page, typed by its base class to
 * EditContactDetailsPageViewModel.
 */
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class EditContactDetailsPage : BaseContentPage<EditContactDetailsPageViewModel>
    {
        public EditContactDetailsPage()
        {
            // Builds the page's compiled XAML tree, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
