using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;

namespace GalroNex.Pantheon.Search.AddService
{
    public sealed partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        public AddServicePage()
        {
            // Loads the XAML layout; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
