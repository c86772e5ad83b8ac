/*
 * Builds the page's XAML-defined layout, then passes the page itself to the AttachIsBusy
 * extension.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Abstractions.ViewModels.Mappers;
using GalroNex.Pantheon.Core.Abstractions.ViewModels.Params;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Abstractions.NLog;
using GalroNex.Pantheon.Mobile.Extensions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search
{
    public sealed partial class MakeBookingPage : BaseContentPage<MakeBookingPageViewModel>
    {
        public MakeBookingPage()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the page's XAML content already exists when
            // the page is passed in.
            this.AttachIsBusy(this);
        }
    }
}
