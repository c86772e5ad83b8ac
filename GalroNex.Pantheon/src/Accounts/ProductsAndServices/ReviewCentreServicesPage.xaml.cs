/*
 * Code-behind for a XAML page whose view model type is passed to the generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    public sealed partial class ReviewCentreServicesPage : BaseContentPage<ReviewCentreServicesPageViewModel>
    {
        public ReviewCentreServicesPage()
        {
            // Builds the controls declared in the XAML; they stay null until this call runs.
            InitializeComponent();
        }
    }
}
