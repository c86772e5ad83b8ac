/*
 * Parameterless constructor that sets two background-tap flags on the base page, attaches custom
 * view model handlers, and only then loads the XAML.
 */
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    public partial class EditOrAddCAContactDetailsPage : BaseContentPage<EditOrAddCAContactDetailsPageViewModel>
    {
        public EditOrAddCAContactDetailsPage()
        {
            this.PreventToCloseWhenBackgroundIsTapped = true;
            this.CloseWhenBackgroundIsClicked = false;

            // This runs before InitializeComponent, so the handlers exist before any element
            // defined in the XAML is created.
            this.attachCustomViewModelHandlers();
            InitializeComponent();
        }
    }
}
