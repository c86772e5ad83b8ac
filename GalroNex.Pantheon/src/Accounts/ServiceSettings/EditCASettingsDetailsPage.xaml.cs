/*
 * Xamarin.Forms page typed to EditCASettingsDetailsPageViewModel through BaseContentPage; its
 * constructor just builds the XAML-declared view.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    public sealed partial class EditCASettingsDetailsPage : BaseContentPage<EditCASettingsDetailsPageViewModel>
    {
        public EditCASettingsDetailsPage()
        {
            // Loads the page's companion XAML markup, so its elements exist before any later code
            // touches them.
            InitializeComponent();
        }
    }
}
