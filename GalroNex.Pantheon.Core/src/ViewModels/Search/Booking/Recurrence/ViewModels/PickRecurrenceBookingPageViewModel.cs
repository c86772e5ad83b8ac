/*
 * Lets the user choose how a booking repeats, then returns that choice to the previous page. On
 * navigation the page reads the booking start and a temporary reservation from the parameters.
 * Only on the first visit it builds four recurrence options and selects the first. Each option's
 * start date, end and repeat interval are edited through a date picker and two popups, whose
 * results are written back onto that option; the add command's enabled state is then re-evaluated.
 * The add command hands the selected option back through NavigateBackAsync.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System.Linq;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels
{
    public sealed class PickRecurrenceBookingPageViewModel : BaseViewModel
    {
        private readonly IDateTimePickerDialog _dateTimePickerDialog;
        /// <summary>
        /// These picker bounds are fixed when the view model is built: they run from that moment to
        /// one year later. SelectStartDateAsync passes both to the date dialog.
        /// </summary>
        private System.DateTime? _minimumDate = System.DateTime.Now;

        private System.DateTime? _maximumDate = System.DateTime.Now.AddYears(1);

        /// <summary>
        /// The booking start is read from navigation. It seeds every option's start date and is
        /// passed to WithTime when a new start day is picked.
        /// </summary>
        private System.DateTime _bookingStartDate;

        private List<BookingRecurrenceTypeItem> _bookingRecurrenceTypeItems;

        private BookingRecurrenceTypeItem _selectedBookingRecurrenceItem;

        /// <summary>
        /// This value is taken from navigation and passed on unchanged to the recurrence end popup.
        /// </summary>
        private TemporaryReservation _temporaryReservation;

        public PickRecurrenceBookingPageViewModel(IBaseService baseService, IDateTimePickerDialog dateTimePickerDialog)
            : base(baseService, null)
        {
            _dateTimePickerDialog = dateTimePickerDialog;
            SelectStartDateCommand = new CustomAsyncCommand<BookingRecurrenceTypeItem>(SelectStartDateAsync);
            SelectDateCommand = new CustomAsyncCommand<BookingRecurrenceTypeItem>(SelectRecurrenceEndAsync);
            RecuresEveryCommand = new CustomAsyncCommand<BookingRecurrenceTypeItem>(SelectRecursEveryAsync);
            // Only the add command has a can-execute check; the other commands always run.
            AddRecurringBookingCommand = new CustomAsyncCommand(AddRecurringBookingAsync, () => CanExecuteAddRecurringBookingCommand);
            SelectedRecurrenceCommand = new CustomAsyncCommand<BookingRecurrenceTypeItem>(SelectRecurrenceAsync);
        }

        /// <summary>
        /// Decides whether the add command is enabled. It is true before the options are loaded and
        /// false when no option is selected. Never is always true. Daily and Weekly are true only
        /// when both an end and a repeat interval have been chosen. Any other type, EveryWeekday
        /// included, yields false.
        /// </summary>
        public bool CanExecuteAddRecurringBookingCommand
        {
            get
            {
                if (BookingRecurrenceTypeItems == null)
                {
                    return true;
                }

                var bookingRecurrenceTypeItem = BookingRecurrenceTypeItems.Find(item => item.IsSelected);
                if (bookingRecurrenceTypeItem == null)
                {
                    return false;
                }

                switch (bookingRecurrenceTypeItem.BookingRecurrenceType)
                {
                    default:
                        return false;
                    case BookingRecurrenceType.Never:
                        return true;
                    case BookingRecurrenceType.Daily:
                    case BookingRecurrenceType.Weekly:
                        if (!string.IsNullOrEmpty(bookingRecurrenceTypeItem.BookingRecurrenceEndContent))
                        {
                            return !string.IsNullOrEmpty(bookingRecurrenceTypeItem.RecursEveryContent);
                        }

                        return false;
                }
            }
        }

        public List<BookingRecurrenceTypeItem> BookingRecurrenceTypeItems
        {
            get
            {
                return _bookingRecurrenceTypeItems;
            }
            set
            {
                SetProperty(ref _bookingRecurrenceTypeItems, value);
            }
        }

        public BookingRecurrenceTypeItem SelectedBookingRecurrenceItem
        {
            get
            {
                return _selectedBookingRecurrenceItem;
            }
            // Selecting an option clears the end and repeat choices on every option, the newly
            // selected one included, so a change of type starts from blank values.
            set
            {
                SetProperty(ref _selectedBookingRecurrenceItem, value);
                ResetRecurrenceItems();
            }
        }

        public IAsyncCommand<BookingRecurrenceTypeItem> SelectStartDateCommand { get; }

        public IAsyncCommand<BookingRecurrenceTypeItem> SelectDateCommand { get; }

        public IAsyncCommand<BookingRecurrenceTypeItem> RecuresEveryCommand { get; }

        public IAsyncCommand<BookingRecurrenceTypeItem> SelectedRecurrenceCommand { get; }

        public IAsyncCommand AddRecurringBookingCommand { get; }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden at the end of OnNavigatedToAsync.
            ShowLoader(false, null, false);
            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // If the start date is absent, _bookingStartDate keeps its earlier value, or
            // default(DateTime) on the first visit.
            if (navigationParameters.TryGetValue<System.DateTime>(aba.cpo.vX(), out var bookingStartDate))
            {
                _bookingStartDate = bookingStartDate;
            }

            navigationParameters.TryGetValue<TemporaryReservation>(aba.cpo.mF(), out _temporaryReservation);
            // The popups' closing navigates to this page again: the choices made stay.
            if (BookingRecurrenceTypeItems == null)
            {
                LoadBookingRecurrenceTypeItems();
            }
            HideLoader(false);
        }

        private void LoadBookingRecurrenceTypeItems()
        {
            // Four options in display order. EveryWeekday, Daily and Weekly share the same end
            // title, while Never has none.
            BookingRecurrenceTypeItems = new List<BookingRecurrenceTypeItem>
            {
                new BookingRecurrenceTypeItem
                {
                    Title = base.Translator[aba.cpo.OR()],
                    BookingRecurrenceType = BookingRecurrenceType.Never,
                    BookingRecurrenceEndType = BookingRecurrenceEndType.None,
                    BookingRecurrenceStartDate = _bookingStartDate
                },
                new BookingRecurrenceTypeItem
                {
                    Title = base.Translator[aba.cpo.Or()],
                    BookingRecurrenceType = BookingRecurrenceType.EveryWeekday,
                    BookingRecurrenceEndType = BookingRecurrenceEndType.None,
                    BookingRecurrenceEndTitle = base.Translator[aba.cpo.OS()],
                    BookingRecurrenceStartDate = _bookingStartDate
                },
                new BookingRecurrenceTypeItem
                {
                    Title = base.Translator[aba.cpo.Os()],
                    BookingRecurrenceType = BookingRecurrenceType.Daily,
                    BookingRecurrenceEndType = BookingRecurrenceEndType.None,
                    BookingRecurrenceEndTitle = base.Translator[aba.cpo.OS()],
                    BookingRecurrenceStartDate = _bookingStartDate
                },
                new BookingRecurrenceTypeItem
                {
                    Title = base.Translator[aba.cpo.OT()],
                    BookingRecurrenceType = BookingRecurrenceType.Weekly,
                    BookingRecurrenceEndType = BookingRecurrenceEndType.None,
                    BookingRecurrenceEndTitle = base.Translator[aba.cpo.OS()],
                    BookingRecurrenceStartDate = _bookingStartDate
                }
            };
            // Running the select command on the first option makes Never the initial choice and
            // marks it selected.
            SelectedRecurrenceCommand.Execute(BookingRecurrenceTypeItems[0]);
        }

        private async Task SelectRecursEveryAsync(BookingRecurrenceTypeItem item)
        {
            if (item == null)
            {
                return;
            }

            // On later uses the popup gets the option's earlier interval choices so it can reopen
            // with them. On first use it gets only the type and sub-type None.
            var parameters = new NavigationParameters();
            if (item.BookingRecurrenceEveryItem != null)
            {
                parameters.Add(aba.cpo.hl(), item.BookingRecurrenceType);
                parameters.Add(aba.cpo.hM(), item.BookingRecurrenceEveryItem.RecurrenceSubType);
                parameters.Add(aba.cpo.hm(), item.BookingRecurrenceEveryItem.SelectedDay);
                parameters.Add(aba.cpo.hN(), item.BookingRecurrenceEveryItem.SelectedWeek);
                parameters.Add(aba.cpo.hn(), item.BookingRecurrenceEveryItem.SelectedMonth);
                parameters.Add(aba.cpo.hO(), item.BookingRecurrenceEveryItem.RecursEveryContent);
                if (item.BookingRecurrenceEveryItem.RecursOnDays != null && item.BookingRecurrenceEveryItem.RecursOnDays.Any())
                {
                    // The selected weekdays are sent as one joined string of DayOfWeek values.
                    // This is added only when at least one day is set.
                    parameters.Add(aba.cpo.ho(), string.Join(aba.cpo.bo(), item.BookingRecurrenceEveryItem.RecursOnDays.Select(day => day.DayOfWeek)));
                }
            }
            else
            {
                parameters.Add(aba.cpo.hl(), item.BookingRecurrenceType);
                parameters.Add(aba.cpo.hM(), BookingRecurrenceSubType.None);
            }

            var everyItem = await PopupService.ShowPopupWithResult<RecursEveryPageViewModel, BookingRecurrenceEveryItem>(parameters);
            // A null result, or a result with sub-type None, leaves the option's earlier interval
            // as it was.
            if (everyItem != null && everyItem.RecurrenceSubType != BookingRecurrenceSubType.None)
            {
                item.BookingRecurrenceEveryItem = everyItem;
                item.RecursEveryContent = everyItem.RecursEveryContent;
            }

            // This runs even when nothing changed, so the add command state is re-checked after
            // every popup.
            RaiseAddRecurringBookingCanExecuteChanged();
        }

        private async Task SelectStartDateAsync(BookingRecurrenceTypeItem item)
        {
            // The dialog opens on the option's current start date and is limited to _minimumDate
            // and _maximumDate. A null result returns early and leaves the option untouched.
            var pickedDate = await _dateTimePickerDialog.PickDate(
                Translator[aba.cpo.hd()],
                Translator[aba.cpo.hE()],
                null,
                item.BookingRecurrenceStartDate,
                _minimumDate,
                _maximumDate);

            if (!pickedDate.HasValue)
            {
                return;
            }

            // Only the picked value and _bookingStartDate are combined through WithTime here, and
            // the result is given Unspecified kind.
            item.BookingRecurrenceStartDate = pickedDate.Value.WithTime(_bookingStartDate).ToUnspecifiedDatetimeKind();
            // The end text is parsed and rewritten with the current culture's date format. If the
            // end day falls on or before the newly picked day, the end moves to the day after it.
            // For example, picking the 12th with an end on the 10th makes the end the 13th, so the
            // range stays non-empty.
            if (!string.IsNullOrEmpty(item.BookingRecurrenceEndContent))
            {
                var endDate = Convert.ToDateTime(item.BookingRecurrenceEndContent);
                if (endDate.Date <= pickedDate.Value.Date)
                {
                    item.BookingRecurrenceEndContent = pickedDate.Value.AddDays(1).WithTime(endDate).ToString();
                }
            }
        }

        private async Task SelectRecurrenceEndAsync(BookingRecurrenceTypeItem item)
        {
            if (item == null)
            {
                return;
            }

            // The end popup receives the current end type and text, the option's start date and
            // the temporary reservation.
            var parameters = new NavigationParameters
            {
                [aba.cpo.OU()] = item.BookingRecurrenceEndType,
                [aba.cpo.Ou()] = item.BookingRecurrenceEndContent,
                [aba.cpo.OV()] = item.BookingRecurrenceStartDate,
                [aba.cpo.mF()] = _temporaryReservation
            };

            var endItem = await PopupService.ShowPopupWithResult<RecurrenceEndPageViewModel, BookingRecurrenceTypeItem>(parameters);
            // A null result leaves the option's end type and text unchanged.
            if (endItem != null)
            {
                item.BookingRecurrenceEndType = endItem.BookingRecurrenceEndType;
                item.BookingRecurrenceEndContent = endItem.BookingRecurrenceEndContent;
            }

            RaiseAddRecurringBookingCanExecuteChanged();
        }

        private async Task SelectRecurrenceAsync(BookingRecurrenceTypeItem item)
        {
            if (item == null)
            {
                return;
            }

            // The other options are cleared first, and IsSelected is set after the property
            // assignment, so exactly one option ends up selected. The assignment itself resets
            // every option's choices through the setter.
            BookingRecurrenceTypeItems.Where(other => other != item).ToList().ForEach(other => other.IsSelected = false);
            SelectedBookingRecurrenceItem = item;
            SelectedBookingRecurrenceItem.IsSelected = true;
            RefreshAddRecurringBookingCommand();
            // The work here is synchronous; awaiting a completed task only satisfies the async
            // signature.
            await Task.CompletedTask;
        }

        private void RefreshAddRecurringBookingCommand()
        {
            // Raises the can-execute notification on the main thread without waiting for it to
            // finish.
            DeviceExtensions.InvokeOnMainThreadAndForget(RaiseAddRecurringBookingCanExecuteChanged);
        }

        private async Task AddRecurringBookingAsync()
        {
            // The caller receives the selected option object itself, carrying the start, end and
            // interval edited on this page.
            var parameters = new NavigationParameters
            {
                [aba.cpo.WA()] = SelectedBookingRecurrenceItem
            };
            await NavigationService.NavigateBackAsync(parameters);
        }

        private void ResetRecurrenceItems()
        {
            // This resets every option in the list, not only the selected one.
            foreach (BookingRecurrenceTypeItem bookingRecurrenceTypeItem in BookingRecurrenceTypeItems)
            {
                bookingRecurrenceTypeItem.RecursEveryContent = null;
                bookingRecurrenceTypeItem.BookingRecurrenceEndContent = null;
                bookingRecurrenceTypeItem.BookingRecurrenceEndType = BookingRecurrenceEndType.None;
                bookingRecurrenceTypeItem.BookingRecurrenceEveryItem = null;
            }
        }

        /// <summary>
        /// Lets bound controls re-query CanExecuteAddRecurringBookingCommand after an option's
        /// selection, end or interval changes.
        /// </summary>
        private void RaiseAddRecurringBookingCanExecuteChanged()
        {
            ((AsyncCommand)AddRecurringBookingCommand)?.RaiseCanExecuteChanged();
        }
    }
}
