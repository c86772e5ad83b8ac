using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;

namespace GalroNex.Pantheon.Search.Booking {
  [XamlFilePath("Search\\Booking\\CancelBookingPage.xaml")]
  public sealed partial class CancelBookingPage : BaseContentPage<CancelBookingPageViewModel> {
    [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
    private BaseContentPage<CancelBookingPageViewModel> cancelBookingPage;
    
    public CancelBookingPage() {
      this.InitializeComponent();
    }
  }
}
