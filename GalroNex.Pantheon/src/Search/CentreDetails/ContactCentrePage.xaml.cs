/*
 * Xamarin.Forms page, typed on ContactCentrePageViewModel, whose code-behind only loads its XAML
 * layout.
 */
using FFImageLoading.Forms;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    public sealed partial class ContactCentrePage : BaseContentPage<ContactCentrePageViewModel>
    {
        /// <summary>
        /// InitializeComponent builds the XAML-declared controls; without it the page stays empty.
        /// </summary>
        public ContactCentrePage() => InitializeComponent();
    }
}
