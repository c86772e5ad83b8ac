using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Models.Models.Profile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class UpdateSecurityPreferencesPage
    {
        #region Constructor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateSecurityPreferencesPage"/> class.
        /// </summary>
        public UpdateSecurityPreferencesPage()
        {
            // Builds the compiled XAML tree; the base page and its view model type come from the
            // XAML root element, so bindings resolve against
            // UpdateSecurityPreferencesPageViewModel.
            InitializeComponent();
        }

        #endregion
    }
}
