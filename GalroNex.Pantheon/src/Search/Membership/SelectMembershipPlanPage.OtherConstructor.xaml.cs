/*
 * Gives the page a parameterless constructor that builds its compiled XAML layout when the page is
 * created.
 */
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Membership
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectMembershipPlanPage
    {
        public SelectMembershipPlanPage()
        {
            // This must run before any element named in the XAML is used.
            InitializeComponent();
        }
    }
}
