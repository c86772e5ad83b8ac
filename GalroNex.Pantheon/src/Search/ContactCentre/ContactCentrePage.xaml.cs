/*
 * Xamarin.Forms page typed by ContactCentrePageViewModel through its generic base, with layout
 * from the matching XAML.
 */
using Xamarin.Forms;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;

namespace GalroNex.Pantheon.Search.ContactCentre
{
    public partial class ContactCentrePage : BaseContentPage<ContactCentrePageViewModel>
    {
        public ContactCentrePage()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
