using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Services;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Resx;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class VerifyEmailPage : BaseContentPage<VerifyEmailPageViewModel>
    {
        /// <summary>
        /// Parameterless constructor; the page takes no services or view model arguments here.
        /// </summary>
        public VerifyEmailPage()
        {
            // Builds the XAML-declared controls; named elements are null until this call returns.
            InitializeComponent();
        }
    }
}
