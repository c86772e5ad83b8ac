/*
 * Xamarin.Forms page built from its XAML markup, typed to ManageAdminPermissionsPageViewModel
 * through its BaseContentPage base class.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Models.Models.Team;
using GalroNex.Pantheon.Common.TemplateSelectors;

namespace GalroNex.Pantheon.Team
{
    public sealed partial class ManageAdminPermissionsPage : BaseContentPage<ManageAdminPermissionsPageViewModel>
    {
        public ManageAdminPermissionsPage()
        {
            // Loads the XAML layout; controls named in the markup stay null until this call.
            InitializeComponent();
        }
    }
}
