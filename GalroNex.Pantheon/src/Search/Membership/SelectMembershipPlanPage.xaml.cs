/*
 * Code-behind for a Xamarin.Forms page built from compiled XAML and tied to its view model type
 * through the generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;

using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Membership
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectMembershipPlanPage : BaseContentPage<SelectMembershipPlanPageViewModel>
    {
        public SelectMembershipPlanPage()
        {
            // Builds the controls declared in the matching XAML; named elements stay null until
            // this call returns.
            this.InitializeComponent();
        }
    }
}
