/*
 * Code-behind for a sealed booking page typed to its view model through the generic base, with its
 * layout compiled from XAML at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Search;

namespace GalroNex.Pantheon.Search
{
    /// <summary>
    /// Make a booking page.
    /// </summary>
    /// <seealso cref="BaseContentPage{T}"/>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class MakeBookingPage : BaseContentPage<MakeBookingPageViewModel>
    {
        /// <inheritdoc />
        public MakeBookingPage()
        {
            // Builds the controls declared in the page's XAML; any later constructor code touching
            // named elements must come after this call.
            this.InitializeComponent();
        }
    }
}
