/*
 * Code-behind for a Xamarin.Forms page bound by its generic base to ManageCentrePageViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;

using System.Runtime.CompilerServices;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    public sealed partial class ManageCentrePage : BaseContentPage<ManageCentrePageViewModel>
    {
        public ManageCentrePage()
        {
            // Loads the page's XAML markup; without it the declared controls are never created.
            InitializeComponent();
        }
    }
}
