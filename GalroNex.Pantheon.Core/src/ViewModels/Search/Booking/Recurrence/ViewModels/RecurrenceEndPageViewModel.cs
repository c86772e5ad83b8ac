/*
 * Runs a popup where the user picks how a booking recurrence ends: on a specific date or after a
 * number of instances. InitializeAwareAsync reads the current end type, its content, the booking's
 * selected date and a temporary reservation from navigation parameters, then builds the two option
 * items. Picking an option opens a nested picker (a number popup or a date dialog), writes the
 * picked value into that item, and clears and deselects the other item. Confirm returns the date
 * item if it is selected and the number item otherwise.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels
{
    public sealed class RecurrenceEndPageViewModel : BasePopupViewModel<BookingRecurrenceTypeItem>, IInitializeAwareAsync
    {
        private readonly IDateTimePickerDialog dateTimePickerDialog;
        /// <summary>
        /// Lower bound for the date picker; replaced by the day after the booking's selected date
        /// when that parameter is supplied.
        /// </summary>
        private DateTime? minDate = DateTime.Now;
        /// <summary>
        /// Upper bound for the date picker, fixed at one year after construction time.
        /// </summary>
        private DateTime? maxDate = DateTime.Now.AddYears(1);
        private BookingRecurrenceEndType recurrenceEndType;
        private BookingRecurrenceTypeItem? specificDateRecurrence;
        private BookingRecurrenceTypeItem? specificNumberRecurrence;
        /// <summary>
        /// Left at its default value when no SelectedDateTime parameter is passed, which also
        /// shifts the date picker's default start date.
        /// </summary>
        private DateTime selectedDate;
        private string? endDate;
        private TemporaryReservation? temporaryReservation;
        private readonly ICommand confirmCommand;
        private readonly IAsyncCommand<BookingRecurrenceTypeItem> selectionCommand;

        public RecurrenceEndPageViewModel(
            IBaseService baseService,
            IDateTimePickerDialog dateTimePickerDialog) : base(baseService)
        {
            this.dateTimePickerDialog = dateTimePickerDialog;
            selectionCommand = new CustomAsyncCommand<BookingRecurrenceTypeItem>(ExecuteSelectionCommand);
            // A Command does not re-check its predicate by itself, so every path that changes
            // selection or content calls ChangeCanExecute afterwards.
            confirmCommand = new Command(ExecuteConfirmCommand, () => CanExecuteConfirmCommand);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true either when an item is selected and
        /// the date item has content, or whenever the number item has non-blank content.
        /// </summary>
        public bool CanExecuteConfirmCommand => (SpecificDateRecurrence?.IsSelected == true ||
            SpecificNumberRecurrence?.IsSelected == true) &&
            !string.IsNullOrWhiteSpace(SpecificDateRecurrence?.BookingRecurrenceEndContent) ||
            !string.IsNullOrWhiteSpace(SpecificNumberRecurrence?.BookingRecurrenceEndContent);
        public BookingRecurrenceTypeItem? SpecificDateRecurrence
        {
            get => specificDateRecurrence;
            set => SetProperty(ref specificDateRecurrence, value);
        }

        public BookingRecurrenceTypeItem? SpecificNumberRecurrence
        {
            get => specificNumberRecurrence;
            set => SetProperty(ref specificNumberRecurrence, value);
        }

        public ICommand ConfirmCommand => confirmCommand;
        public IAsyncCommand<BookingRecurrenceTypeItem> SelectionCommand => selectionCommand;

        /// <summary>
        /// The parameters must be read before InitSpecificRecurrence runs, because that method
        /// builds both items from recurrenceEndType and endDate.
        /// </summary>
        public async override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();

            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(RecurrenceConstants.RecurrenceEndType, out string recurrenceEndTypeNavParam))
                recurrenceEndType = (BookingRecurrenceEndType)Enum.Parse(typeof(BookingRecurrenceEndType), recurrenceEndTypeNavParam);

            if (navigationParameters.TryGetValue(RecurrenceConstants.RecurrenceEndContent, out string endDateNavParam))
                endDate = endDateNavParam;

            if (navigationParameters.TryGetValue(RecurrenceConstants.SelectedDateTime, out DateTime selectedDateTimeNavParam))
            {
                selectedDate = selectedDateTimeNavParam;
                // Keeps the earliest allowed end date after the booking, e.g. a selected date of
                // 10 March 14:00 gives a minimum of 11 March 14:00.
                minDate = selectedDateTimeNavParam.AddDays(1);
            }

            navigationParameters.TryGetValue(RecurrenceConstants.TemporaryReservation, out temporaryReservation);

            InitSpecificRecurrence();

            HideLoader();
        }

        /// <summary>
        /// Passes the centre's parsed closing time to WithTime first, then the end time of the
        /// first slot. When both exist, the slot end time is applied last and wins. A Closes string
        /// that fails to parse is ignored.
        /// </summary>
        private DateTime? AdjustClosingTime(DateTime? pickedDateTimeOffset)
        {
            if (temporaryReservation?.Centre is not null && TimeSpan.TryParse(temporaryReservation.Centre.Closes, out TimeSpan timeSpanClosing))
            {
                pickedDateTimeOffset = pickedDateTimeOffset.Value.WithTime(timeSpanClosing);
            }

            var lastSlot = temporaryReservation?.Slots?.FirstOrDefault();
            if (lastSlot?.EndTime is not null)
            {
                TimeSpan lastSlotEndTime = lastSlot.EndTime.Value.TimeOfDay;
                pickedDateTimeOffset = pickedDateTimeOffset.Value.WithTime(lastSlotEndTime);
            }

            return pickedDateTimeOffset;
        }

        private async Task ExecuteSelectionCommand(BookingRecurrenceTypeItem selectedItem)
        {
            // A null item only refreshes the confirm state and changes neither option.
            if (selectedItem is null)
            {
                ((Command)ConfirmCommand).ChangeCanExecute();
                return;
            }

            BookingRecurrenceEndType option = selectedItem.BookingRecurrenceEndType;

            switch (option)
            {
                case BookingRecurrenceEndType.SpecifiNoOfInstances:
                    {
                        var navigationParams = new NavigationParameters();

                        // The existing count, if any, is forwarded so the number popup can open at
                        // it.
                        if (!string.IsNullOrEmpty(selectedItem.BookingRecurrenceEndContent))
                            navigationParams.Add(RecurrenceConstants.NumberOfInstance, selectedItem.BookingRecurrenceEndContent);

                        var pickedResult = await PopupService.ShowPopupWithResult<RecurrenceNoOfInstancePageViewModel, int?>(navigationParams);
                        // A null result means the popup was cancelled, so both items stay as they
                        // were and the confirm state is not refreshed.
                        if (pickedResult == null)
                            return;

                        // The count is stored as text, e.g. 5 becomes "5", and the date item is
                        // cleared so only this option keeps content.
                        selectedItem.BookingRecurrenceEndContent = Convert.ToString(pickedResult);
                        SpecificDateRecurrence.BookingRecurrenceEndContent = null;
                        SpecificDateRecurrence.IsSelected = false;
                        selectedItem.IsSelected = true;

                        break;
                    }

                case BookingRecurrenceEndType.SpecificDate:
                    {
                        // Without existing content the picker opens on the day after the booking
                        // date. Otherwise the stored text is parsed back with Convert.ToDateTime
                        // in the current culture.
                        DateTime date = selectedDate.AddDays(1);

                        if (!string.IsNullOrWhiteSpace(selectedItem.BookingRecurrenceEndContent))
                            date = Convert.ToDateTime(selectedItem.BookingRecurrenceEndContent);

                        var pickedResult = await dateTimePickerDialog.PickDate(
                            Translator[TranslationConstants.Select],
                            Translator[TranslationConstants.SpecificDate],
                            currentDate: date,
                            minDate: minDate,
                            maxDate: maxDate);

                        if (pickedResult == null)
                            return;

                        pickedResult = AdjustClosingTime(pickedResult);
                        // The text is written with the current culture's ToString, which is the
                        // format Convert.ToDateTime reads back when this option is reopened.
                        selectedItem.BookingRecurrenceEndContent = pickedResult.Value.ToUnspecifiedDatetimeKind().ToString();
                        SpecificNumberRecurrence.IsSelected = false;
                        SpecificNumberRecurrence.BookingRecurrenceEndContent = null;
                        selectedItem.IsSelected = true;

                        break;
                    }

                case BookingRecurrenceEndType.None:
                    {
                        // The None option clears its own content and deselects itself.
                        selectedItem.BookingRecurrenceEndContent = string.Empty;
                        selectedItem.IsSelected = false;
                        break;
                    }
            }

            ((Command)ConfirmCommand).ChangeCanExecute();
        }

        /// <summary>
        /// Only the item whose type matches the incoming end type is selected and receives endDate.
        /// When the type is None or absent, both items start unselected with empty content.
        /// </summary>
        private void InitSpecificRecurrence()
        {
            SpecificDateRecurrence = new BookingRecurrenceTypeItem
            {
                Title = Translator[TranslationConstants.SpecificDate],
                IsSelected = recurrenceEndType == BookingRecurrenceEndType.SpecificDate,
                BookingRecurrenceEndType = BookingRecurrenceEndType.SpecificDate,
                BookingRecurrenceEndContent = recurrenceEndType == BookingRecurrenceEndType.SpecificDate
                                                ? endDate!
                                                : string.Empty
            };

            SpecificNumberRecurrence = new BookingRecurrenceTypeItem
            {
                Title = Translator[TranslationConstants.NumberOfInstances],
                IsSelected = recurrenceEndType == BookingRecurrenceEndType.SpecifiNoOfInstances,
                BookingRecurrenceEndType = BookingRecurrenceEndType.SpecifiNoOfInstances,
                BookingRecurrenceEndContent = recurrenceEndType == BookingRecurrenceEndType.SpecifiNoOfInstances
                                                ? endDate!
                                                : string.Empty
            };

            ((Command)ConfirmCommand).ChangeCanExecute();
        }

        private void ExecuteConfirmCommand()
        {
            // Falls back to the number item whenever the date item is not selected, even if the
            // number item is not selected either.
            TrySetResult(SpecificDateRecurrence.IsSelected ? SpecificDateRecurrence : SpecificNumberRecurrence);
        }
    }
}
