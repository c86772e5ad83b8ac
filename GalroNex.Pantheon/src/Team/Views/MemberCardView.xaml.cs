/*
 * Code-behind for a XAML-compiled view, derived from BaseMemberCardView, that loads its declared
 * layout on construction.
 */
using System.Linq.Expressions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberCardView : BaseMemberCardView
    {
        public MemberCardView()
        {
            // Builds the controls declared in the paired XAML markup; named elements stay null
            // until this runs.
            InitializeComponent();
        }
    }
}
