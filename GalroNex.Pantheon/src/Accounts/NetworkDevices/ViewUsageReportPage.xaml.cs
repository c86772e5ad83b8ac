/*
 * Xamarin.Forms page whose base page is typed to ViewUsageReportPageViewModel; its only behaviour
 * is building its XAML-declared layout.
 */
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.NetworkDevices;

namespace GalroNex.Pantheon.Accounts.NetworkDevices
{
    public sealed partial class ViewUsageReportPage : BaseContentPage<ViewUsageReportPageViewModel>
    {
        public ViewUsageReportPage()
        {
            // Builds the controls declared in the companion XAML; without this call the page has
            // none of its declared content.
            InitializeComponent();
        }
    }
}
