using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    [XamlFilePath("Search\\CentreDetails\\ManageCentrePage.xaml")]
    public sealed partial class ManageCentrePage : BaseContentPage<ManageCentrePageViewModel>
    {
        /// <inheritdoc />
        public ManageCentrePage()
        {
            // Builds the page tree from the XAML, including the AppPage name the item templates
            // bind through.
            InitializeComponent();
        }
    }
}
