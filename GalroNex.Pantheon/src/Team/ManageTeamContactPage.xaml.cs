/*
 * Xamarin.Forms page bound through its generic base to ManageTeamContactPageViewModel; its
 * constructor only loads the XAML layout.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Team;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team
{
    public partial class ManageTeamContactPage : BaseContentPage<ManageTeamContactPageViewModel>
    {
        public ManageTeamContactPage()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
