using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookCommunityMeetingRoomPage : BaseContentPage<BookCommunityMeetingRoomPageViewModel>
    {
        public BookCommunityMeetingRoomPage()
        {
            InitializeComponent();
        }
    }
}
