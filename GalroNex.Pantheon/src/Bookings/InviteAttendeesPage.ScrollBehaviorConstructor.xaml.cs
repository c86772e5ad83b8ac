/*
 * Sets up the attendees page with its title and XAML layout, then gives it a single behavior that
 * saves scroll position.
 */
using GalroNex.Pantheon.Common.Pages;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Home;

namespace GalroNex.Pantheon.Bookings
{
/// <summary>
/// XAML.CS file for boking invite attendess page
/// </summary>
    public partial class InviteAttendeesPage : BaseContentPage<InviteAttendeesViewModel>
    {
        public InviteAttendeesPage()
        {
            Title = "Attendees";

            InitializeComponent();

            // Runs after InitializeComponent, so any behaviors declared in the XAML are removed
            // too.
            this.Behaviors.Clear();
            this.Behaviors.Add(new Common.Behaviours.SaveScrollPositionBehavior());
        }
    }
}
