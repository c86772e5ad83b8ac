/*
 * Code-behind for a Xamarin.Forms page tied to MyProfilePageViewModel through its generic base,
 * with its XAML compiled at build time and loaded in the constructor.
 */
using GalroNex.Pantheon.Common;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class MyProfilePage : BaseContentPage<MyProfilePageViewModel>
    {
        public MyProfilePage()
        {
            // Builds the controls declared in the paired XAML file; named elements stay null until
            // this call runs.
            InitializeComponent();
        }
    }
}
