using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.ReviewBooking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookingLocationAndTimeView : ContentView
    {
        public static readonly BindableProperty RoomNameProperty = BindableProperty.Create(nameof(RoomName), typeof(string), typeof(BookingLocationAndTimeView));
        public static readonly BindableProperty RoomTypeProperty = BindableProperty.Create(nameof(RoomType), typeof(string), typeof(BookingLocationAndTimeView));
        public static readonly BindableProperty EndDateProperty = BindableProperty.Create(nameof(EndDate), typeof(DateTime), typeof(BookingLocationAndTimeView));
        public static readonly BindableProperty PeopleTextProperty = BindableProperty.Create(nameof(PeopleText), typeof(string), typeof(BookingLocationAndTimeView));

        public BookingLocationAndTimeView()
        {
            InitializeComponent();
        }

        public string RoomName { get => (string)GetValue(RoomNameProperty); set => SetValue(RoomNameProperty, value); }

        public string RoomType { get => (string)GetValue(RoomTypeProperty); set => SetValue(RoomTypeProperty, value); }

        public DateTime EndDate { get => (DateTime)GetValue(EndDateProperty); set => SetValue(EndDateProperty, value); }

        public string PeopleText { get => (string)GetValue(PeopleTextProperty); set => SetValue(PeopleTextProperty, value); }
    }
}
