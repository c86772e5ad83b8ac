using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Diagnostics;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    public sealed partial class ManageCentrePage : BaseContentPage<ManageCentrePageViewModel>
    {
        /// <summary>
        /// Code-behind only; bindings come from ManageCentrePageViewModel via BaseContentPage's
        /// generic argument.
        /// </summary>
        public ManageCentrePage()
        {
            // Must run first so XAML-declared elements exist before any later access.
            InitializeComponent();
        }
    }
}
