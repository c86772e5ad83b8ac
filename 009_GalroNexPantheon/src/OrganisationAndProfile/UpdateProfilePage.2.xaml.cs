using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Controls.Models.TimeZoneModel;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class UpdateProfilePage : BaseContentPage<UpdateProfilePageViewModel>
    {
        public UpdateProfilePage()
        {
            // Builds the controls declared in the page's XAML; named elements are null until this
            // runs.
            InitializeComponent();
        }
    }
}
