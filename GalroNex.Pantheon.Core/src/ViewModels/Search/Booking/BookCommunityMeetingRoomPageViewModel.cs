using System;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;
using PickerKeys = GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker.NavigationParametersKeys;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking
{
    /// <summary>
    /// Books (or re-times) the centre's community meeting room: the make-booking coordinator
    /// passes the centre and the room's availability, and for an amendment the booking.
    /// </summary>
    public sealed class BookCommunityMeetingRoomPageViewModel : BaseViewModel
    {
        private readonly IMakeBookingCoordinator _makeBookingCoordinator;

        private Centre _centre;
        private AvailableInventoryInfo _anyAvailableInventory;
        private BookingModel _amendBooking;
        private DateTime _startTime;
        private DateTime _endTime;

        public BookCommunityMeetingRoomPageViewModel(IBaseService baseService, IMakeBookingCoordinator makeBookingCoordinator)
            : base(baseService)
        {
            _makeBookingCoordinator = makeBookingCoordinator;

            SelectStartAndEndTimeCommand = new CustomAsyncCommand(SelectStartAndEndTimeAsync, () => !IsBusy);
            BookCommand = new CustomAsyncCommand(BookAsync, () => !IsBusy && _anyAvailableInventory != null && EndTime > StartTime);
        }

        public IAsyncCommand SelectStartAndEndTimeCommand { get; }

        public IAsyncCommand BookCommand { get; }

        public Centre Centre
        {
            get => _centre;
            set => SetProperty(ref _centre, value);
        }

        public AvailableInventoryInfo AnyAvailableInventory
        {
            get => _anyAvailableInventory;
            set => SetProperty(ref _anyAvailableInventory, value);
        }

        public DateTime StartTime
        {
            get => _startTime;
            set
            {
                SetProperty(ref _startTime, value);
                BookCommand.RaiseCanExecuteChanged();
            }
        }

        public DateTime EndTime
        {
            get => _endTime;
            set
            {
                SetProperty(ref _endTime, value);
                BookCommand.RaiseCanExecuteChanged();
            }
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // The keys the make-booking coordinator passes them under.
            navigationParameters.TryGetValue("Centre", out Centre centre);
            navigationParameters.TryGetValue("AnyAvailableInventory", out AvailableInventoryInfo inventory);
            navigationParameters.TryGetValue("AmendBooking", out _amendBooking);
            Centre = centre;
            AnyAvailableInventory = inventory;

            // An amendment starts from the booked times; a new booking from the first open,
            // available slot of the room still ahead at the centre (its local time).
            var centreNow = DateTime.UtcNow.ConvertToLocalDateTimeWithOffset(centre.UtcOffset);
            var firstSlot = inventory?.Availabilities?.FirstOrDefault(a => a.IsOpen && a.IsAvailable && a.From >= centreNow && a.To.HasValue);
            StartTime = _amendBooking?.StartDate ?? firstSlot?.From ?? DateTime.Now;
            EndTime = _amendBooking?.EndDate ?? firstSlot?.To ?? StartTime.AddHours(1);
        }

        private async Task SelectStartAndEndTimeAsync()
        {
            var pickerParameters = new StarAndEndDateTimePickerParameters
            {
                StarDateTime = StartTime,
                EndDateTime = EndTime,
                MinDateTime = DateTime.Now,
                DataSelectionConfirmed = new Xamarin.Forms.Command<StarAndEndDateTimePickerResult>(result =>
                {
                    StartTime = result.StarDateTime;
                    EndTime = result.EndDateTime;
                })
            };

            await NavigationService.NavigateAsync<StartAndEndDateTimePickerViewModel>(new NavigationParameters
            {
                { PickerKeys.START_AND_END_DATETIME_PICKER_PARAMETER, pickerParameters },
                { PickerKeys.TITLE_PARAMETER, Translator["BOOKING.BOOK_COMMUNITY_MEETING_ROOM.TITLE"] }
            });
        }

        private async Task BookAsync()
        {
            // The review page takes the room as a one-person meeting-room request for the chosen times.
            var request = new CentreAvailabilityRequest
            {
                ProductTypeId = ProductType.MeetingRoom,
                NumberOfPeople = 1,
                From = StartTime,
                To = EndTime,
                InventoryId = AnyAvailableInventory.InventoryId
            };

            using (BusyLoading(true))
            {
                var booking = _amendBooking == null ? null : HomeMapper.ToBookingItemModel(_amendBooking);
                await _makeBookingCoordinator.NavigateToReviewPage(Centre, request, null, booking);
            }
        }
    }
}
