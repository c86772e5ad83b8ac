/*
 * Code-behind for a XAML page whose view model type is fixed through the generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;

namespace GalroNex.Pantheon.Search.Availability
{
    public sealed partial class SelectWorkspacePage : BaseContentPage<SelectWorkspaceViewModel>
    {
        public SelectWorkspacePage()
        {
            // Builds the controls declared in this page's XAML markup.
            InitializeComponent();
        }
    }
}
