/*
 * Pairs the XAML page with its view model type by deriving from the generic base content page.
 */
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    public partial class EditOrAddCAContactDetailsPage :
        Common.Pages.BaseContentPage<EditOrAddCAContactDetailsPageViewModel>
    {
        public EditOrAddCAContactDetailsPage()
        {
            // Builds the XAML-declared layout, so named page elements exist only after this call.
            InitializeComponent();
        }
    }
}
