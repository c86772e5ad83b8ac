/*
 * Declares a Xamarin.Forms page built from compiled XAML, with MemberAccessRequestsPageViewModel
 * given as the view-model type argument to BaseContentPage.
 */
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Team.ItemTemplates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class MemberAccessRequestsPage : BaseContentPage<MemberAccessRequestsPageViewModel>
    {
        public MemberAccessRequestsPage()
        {
            // Builds the element tree from the XAML markup; named elements stay unset until this
            // runs.
            InitializeComponent();
        }
    }
}
